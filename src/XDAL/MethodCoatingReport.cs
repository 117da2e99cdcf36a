/*
 * Settings of the step built by GenerateMethodCoatingReport (number 23): an output path, name and
 * postfix, and the chosen ReportColumn list.
 */
using System.Collections.Generic;

namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 涂布报告步骤
    /// </summary>
    public class MethodCoatingReport : MethodBase
    {
        public string filePath { get; set; }
        public List<ReportColumn> reportColumns { get; set; }
        public string filePostfix { get; set; }
        public string fileName { get; set; }
    }
}
