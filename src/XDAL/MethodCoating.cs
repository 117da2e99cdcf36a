/*
 * Settings of the step built by GenerateMethodCoating, number 21 in Program.cs. All values are
 * strings, with labware, position, arm, coating mode and bacteria kept as Text and Value pairs.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 涂布步骤
    /// </summary>
    public class MethodCoating : MethodBase
    {
        public string labwareText { get; set; }
        public string labwareValue { get; set; }
        public string positionText { get; set; }
        public string positionValue { get; set; }
        public string armText { get; set; }
        public string armValue { get; set; }
        public string coatingmodeText { get; set; }
        public string coatingmodeValue { get; set; }
        public string bacteriaText { get; set; }
        public string bacteriaValue { get; set; }
    }
}
