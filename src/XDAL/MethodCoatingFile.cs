/*
 * Settings of the step built by GenerateMethodCoatingFile (number 22). It holds a file path, a
 * DataTable of rows, source and destination labware and well strings, and a bacteria Text and
 * Value pair.
 */
using System.Data;

namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 涂布文件步骤
    /// </summary>
    public class MethodCoatingFile : MethodBase
    {
        public string filePath { get; set; }
        public DataTable transferDataTable { get; set; }
        public string sourceLabware { get; set; }
        public string sourceWell { get; set; }
        public string destinationLabware { get; set; }
        public string destinationWell { get; set; }
        public string bacteriaText { get; set; }
        public string bacteriaValue { get; set; }
    }
}
