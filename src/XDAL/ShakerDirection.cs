/*
 * Option row with an id and a name string for a shaker direction.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 振荡方向
    /// </summary>
    public class ShakerDirection
    {
        public string shakerdirection_id { get; set; }
        public string shakerdirection_name { get; set; }
    }
}
