/*
 * Settings of the step built by GenerateMethodChoice, number 20 in Program.cs. All values are
 * strings. Labware, position, arm, tip and bacteria each come as a Text and Value pair.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 挑选步骤
    /// </summary>
    public class MethodChoice : MethodBase
    {
        public string labwareText { get; set; }
        public string labwareValue { get; set; }
        public string positionText { get; set; }
        public string positionValue { get; set; }
        public string armText { get; set; }
        public string armValue { get; set; }
        public string labwaretipText { get; set; }
        public string labwaretipValue { get; set; }
        public string bacteriaText { get; set; }
        public string bacteriaValue { get; set; }
    }
}
