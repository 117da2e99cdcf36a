/*
 * Row shape of labwarerounddiameter, filled by column name.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 标签孔底部直径（mm）
    /// </summary>
    public class LabwareRoundDiameter
    {
        public string rounddiameter_id { get; set; }
        public string rounddiameter_name { get; set; }
    }
}
