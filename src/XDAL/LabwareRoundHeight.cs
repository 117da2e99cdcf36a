/*
 * Row shape of labwareroundheight, filled by column name.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 标签高度（mm）
    /// </summary>
    public class LabwareRoundHeight
    {
        public string roundheight_id { get; set; }
        public string roundheight_name { get; set; }
    }
}
