/*
 * Settings of the step built by GenerateMethodGripTransport (number 6). Arm, source position,
 * destination position and grip model are each stored as a Text and Value string pair.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 抓板转移步骤
    /// </summary>
    public class MethodGripTransport : MethodBase
    {
        public string armText { get; set; }
        public string armValue { get; set; }
        public string sourceLatticeText { get; set; }
        public string sourceLatticeValue { get; set; }
        public string destinationLatticeText { get; set; }
        public string destinationLatticeValue { get; set; }
        public string gripModelText { get; set; }
        public string gripModelValue { get; set; }
    }
}
