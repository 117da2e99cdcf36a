/*
 * Settings of the step built by GenerateMethodLoop (number 13) and checked by
 * LoopBll.CheckProperty. All five values are strings.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 开始循环步骤
    /// </summary>
    public class MethodLoop : MethodBase
    {
        public string variableName { get; set; }
        public string variablesValue { get; set; }
        public string variableeValue { get; set; }
        public string incrementValue { get; set; }
        public string content { get; set; }
    }
}
