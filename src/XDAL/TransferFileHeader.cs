/*
 * Option row with an id and a name for a transfer-file data column.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 转移文件数据列选项
    /// </summary>
    public class TransferFileHeader
    {
        public string header_id { get; set; }
        public string header_name { get; set; }
    }
}
