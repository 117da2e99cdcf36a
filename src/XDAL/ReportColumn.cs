/*
 * One selectable report column, referenced by MethodCoatingReport.reportColumns.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 涂布报告数据列
    /// </summary>
    public class ReportColumn
    {
        public string reportcolumn_id { get; set; }
        public string reportcolumn_name { get; set; }
        public string reportcolumn_sname { get; set; }
    }
}
