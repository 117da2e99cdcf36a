/*
 * Settings of the step built by GenerateMethodSetChannel (number 9) and checked by
 * SetChannelBll.CheckProperty.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 设置通道步骤
    /// </summary>
    public class MethodSetChannel : MethodBase
    {
        public string armText { get; set; }
        public string armValue { get; set; }
        public string labwaretipText { get; set; }
        public string labwaretipValue { get; set; }
        public string ChannelText { get; set; }
    }
}
