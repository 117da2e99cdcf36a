/*
 * Settings of the step built by MethodFrame.GenerateMethodAspirate from a method-file element.
 * Every value, volumes and counts included, is kept as a string. Labware, position, arm, tip and
 * liquid are each stored as a Text and Value pair.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 吸液步骤
    /// </summary>
    public class MethodAspirate : MethodBase
    {
        public string labwareText { get; set; }
        public string labwareValue { get; set; }
        public string positionText { get; set; }
        public string positionValue { get; set; }
        public string armText { get; set; }
        public string armValue { get; set; }
        public string labwaretipText { get; set; }
        public string labwaretipValue { get; set; }
        public string wellarray { get; set; }
        public string mixvolume { get; set; }
        public string mixcount { get; set; }
        public string wellvolume { get; set; }
        public string liquididText { get; set; }
        public string liquididValue { get; set; }
    }
}
