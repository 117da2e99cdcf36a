/*
 * Settings of the step built by GenerateMethodTransferFile, number 5 in Program.cs, which checks
 * it with TransferFileBll.CheckProperty. It keeps a file path together with a DataTable of rows,
 * plus source and destination labware and well names. It also holds the volume and the mix counts
 * and volumes for aspirate and dispense. Liquid, arm, tip and direction are Text and Value pairs.
 * Apart from the DataTable, every field is a string.
 */
using System.Data;

namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 文件转移步骤
    /// </summary>
    public class MethodTransferFile : MethodBase
    {
        public string filePath { get; set; }
        public DataTable transferDataTable { get; set; }
        public string sourceLabware { get; set; }
        public string sourceWell { get; set; }
        public string destinationLabware { get; set; }
        public string destinationWell { get; set; }
        public string destVolume { get; set; }
        public string aspirateMixCount { get; set; }
        public string aspirateMixVolume { get; set; }
        public string dispenseMixCount { get; set; }
        public string dispenseMixVolume { get; set; }
        public string jump0Volume { get; set; }
        public string liquididText { get; set; }
        public string liquididValue { get; set; }
        public string armText { get; set; }
        public string armValue { get; set; }
        public string labwaretipText { get; set; }
        public string labwaretipValue { get; set; }
        public string ChannelText { get; set; }
        public string directionText { get; set; }
        public string directionValue { get; set; }
        public string changeToTipValue { get; set; }
        public string transferModelValue { get; set; }
    }
}
