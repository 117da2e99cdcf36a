/*
 * Supports a transfer-file step in two ways: it turns the columns of a loaded table into a
 * selectable header list, and it validates the step's settings. GetTransferFileHeaders needs only
 * the table. CheckProperty depends on the culture captured in the constructor and returns a
 * localized tips message plus the label of one empty required field. Mix volumes are required only
 * when the matching mix count is given, and the transfer table counts as missing when it is null
 * or has no rows. Only "zh-CN" and "en-US" produce any output.
 */
using System.Collections.Generic;
using System.Data;
using XCoreBLL.Resource;
using XImagingXhandler.XDAL;

namespace XCore
{
    public class TransferFileBll
    {
        /// <summary>
        /// The list always starts with a placeholder entry whose id is "0", so its length is the
        /// column count plus one. For a table with columns "Src" and "Dst" it holds the
        /// placeholder, "Src" and "Dst", and index 0 is never a real column.
        /// </summary>
        public List<TransferFileHeader> GetTransferFileHeaders(DataTable dataTable)
        {
            List<TransferFileHeader> transferFileHeaderlist = new List<TransferFileHeader>();

            TransferFileHeader transferFileHeader = new TransferFileHeader();
            transferFileHeader.header_id = "0";
            transferFileHeader.header_name = "请选择";
            transferFileHeaderlist.Add(transferFileHeader);

            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                transferFileHeader = new TransferFileHeader();
                // The id and the name are both the column name, so a chosen entry's id can be used
                // directly as a key into dataTable.Columns.
                transferFileHeader.header_id =dataTable.Columns[i].ColumnName;
                transferFileHeader.header_name = dataTable.Columns[i].ColumnName;
                transferFileHeaderlist.Add(transferFileHeader);
            }
            return transferFileHeaderlist;
        }

        /// <summary>
        /// This field is read once in the constructor; later changes to the thread culture do not
        /// affect this instance.
        /// </summary>
        string strCurrentCulture = "";
        public TransferFileBll()
        {
            strCurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
        }
        public MethodPropertyInfo CheckProperty(MethodTransferFile methodTransferFile)
        {
            MethodPropertyInfo methodPropertyInfo = new MethodPropertyInfo();
            // The checks overwrite property_name_info one after another, so when several fields
            // are empty only the last one checked is reported. The transfer table check comes last
            // and so takes precedence. For example, with armText and sourceWell both empty, the
            // result names sourceWell.
            if (strCurrentCulture == "zh-CN")
            {
                methodPropertyInfo.property_tips_info = TransferFileResourceCHS.tipsInfo.ToString();
                if (methodTransferFile.armText == null || methodTransferFile.armText == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceCHS.armText.ToString();
                }
                // A mix volume is required only once a mix count has been entered. If the count is
                // empty the volume check is skipped, so a blank volume on its own is not reported.
                if (methodTransferFile.aspirateMixCount != null && methodTransferFile.aspirateMixCount != "")
                {
                    if (methodTransferFile.aspirateMixVolume == null || methodTransferFile.aspirateMixVolume == "")
                    {
                        methodPropertyInfo.property_name_info = TransferFileResourceCHS.aspirateMixVolume.ToString();
                    }
                }
                if (methodTransferFile.dispenseMixCount != null && methodTransferFile.dispenseMixCount != "")
                {
                    if (methodTransferFile.dispenseMixVolume == null || methodTransferFile.dispenseMixVolume == "")
                    {
                        methodPropertyInfo.property_name_info = TransferFileResourceCHS.dispenseMixVolume.ToString();
                    }
                }
                // All remaining text fields are required. Null and the empty string both count as
                // missing, but text made only of whitespace passes.
                if (methodTransferFile.ChannelText == null || methodTransferFile.ChannelText == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceCHS.ChannelText.ToString();
                }
                if (methodTransferFile.destinationLabware == null || methodTransferFile.destinationLabware == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceCHS.destinationLabware.ToString();
                }

                if (methodTransferFile.destinationWell == null || methodTransferFile.destinationWell == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceCHS.destinationWell.ToString();
                }

                if (methodTransferFile.destVolume == null || methodTransferFile.destVolume == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceCHS.destVolume.ToString();
                }


                if (methodTransferFile.filePath == null || methodTransferFile.filePath == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceCHS.filePath.ToString();
                }
                if (methodTransferFile.labwaretipText == null || methodTransferFile.labwaretipText == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceCHS.labwaretipText.ToString();
                }
                if (methodTransferFile.liquididText == null || methodTransferFile.liquididText == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceCHS.liquididText.ToString();
                }
                if (methodTransferFile.sourceLabware == null || methodTransferFile.sourceLabware == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceCHS.sourceLabware.ToString();
                }
                if (methodTransferFile.sourceWell == null || methodTransferFile.sourceWell == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceCHS.sourceWell.ToString();
                }
                // A table that exists but has zero rows is treated the same as no table, so a
                // table with columns and no rows fails this check.
                if (methodTransferFile.transferDataTable == null || methodTransferFile.transferDataTable.Rows.Count==0)
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceCHS.transferDataTable.ToString();
                }

            }
            else if (strCurrentCulture == "en-US")
            {
                // Runs the same checks in the same order as the Chinese branch, using the English
                // resource strings, so the precedence among missing fields is the same in both
                // languages.
                methodPropertyInfo.property_tips_info = TransferFileResourceENU.tipsInfo.ToString();
                if (methodTransferFile.armText == null || methodTransferFile.armText == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceENU.armText.ToString();
                }
                if (methodTransferFile.aspirateMixCount != null && methodTransferFile.aspirateMixCount != "")
                {
                    if (methodTransferFile.aspirateMixVolume == null || methodTransferFile.aspirateMixVolume == "")
                    {
                        methodPropertyInfo.property_name_info = TransferFileResourceENU.aspirateMixVolume.ToString();
                    }
                }
                if (methodTransferFile.dispenseMixCount != null && methodTransferFile.dispenseMixCount != "")
                {
                    if (methodTransferFile.dispenseMixVolume == null || methodTransferFile.dispenseMixVolume == "")
                    {
                        methodPropertyInfo.property_name_info = TransferFileResourceENU.dispenseMixVolume.ToString();
                    }
                }
                if (methodTransferFile.ChannelText == null || methodTransferFile.ChannelText == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceENU.ChannelText.ToString();
                }
                if (methodTransferFile.destinationLabware == null || methodTransferFile.destinationLabware == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceENU.destinationLabware.ToString();
                }

                if (methodTransferFile.destinationWell == null || methodTransferFile.destinationWell == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceENU.destinationWell.ToString();
                }

                if (methodTransferFile.destVolume == null || methodTransferFile.destVolume == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceENU.destVolume.ToString();
                }


                if (methodTransferFile.filePath == null || methodTransferFile.filePath == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceENU.filePath.ToString();
                }
                if (methodTransferFile.labwaretipText == null || methodTransferFile.labwaretipText == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceENU.labwaretipText.ToString();
                }
                if (methodTransferFile.liquididText == null || methodTransferFile.liquididText == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceENU.liquididText.ToString();
                }
                if (methodTransferFile.sourceLabware == null || methodTransferFile.sourceLabware == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceENU.sourceLabware.ToString();
                }
                if (methodTransferFile.sourceWell == null || methodTransferFile.sourceWell == "")
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceENU.sourceWell.ToString();
                }
                if (methodTransferFile.transferDataTable == null || methodTransferFile.transferDataTable.Rows.Count == 0)
                {
                    methodPropertyInfo.property_name_info = TransferFileResourceENU.transferDataTable.ToString();
                }
            }
            // For any culture other than the two above, neither field of the result is set.
            return methodPropertyInfo;
        }
    }
}
