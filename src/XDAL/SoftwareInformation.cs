/*
 * Row shape of softwareinformation. Program.cs prints the name and version of the row with
 * is_available 1.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 软件信息
    /// </summary>
    public class SoftwareInformation
    {
        public string software_id { get; set; }
        public string software_name { get; set; }
        public string software_version { get; set; }
        public int is_available { get; set; }
    }
}
