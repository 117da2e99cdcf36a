/*
 * Setting of the step built by GenerateMethodRemark (number 4): one remark string.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 备注步骤
    /// </summary>
    public class MethodRemark : MethodBase
    {
        public string remark { get; set; }
    }
}
