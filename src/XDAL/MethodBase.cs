namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// Fields shared by every step kind.
    /// </summary>
    public class MethodBase
    {
        public string isrun { get; set; }
        public string status { get; set; }
        public string name { get; set; }
        public string label { get; set; }
    }
}
