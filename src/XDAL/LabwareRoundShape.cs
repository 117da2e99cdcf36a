/*
 * Row shape of labwareroundshape, filled by column name.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 标签孔形状
    /// </summary>
    public class LabwareRoundShape
    {
        public string roundshape_id { get; set; }
        public string roundshape_name { get; set; }
    }
}
