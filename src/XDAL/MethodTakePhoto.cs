/*
 * Settings of the step built by GenerateMethodTakePhoto (number 19). ismanualconfig and choicemode
 * are ints, and the rest are strings.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 拍照步骤
    /// </summary>
    public class MethodTakePhoto : MethodBase
    {
        public int ismanualconfig { get; set; }
        public string bacteriaids { get; set; }
        public string paramfilepath { get; set; }
        public string gapvalue { get; set; }
        public int choicemode { get; set; }
    }
}
