/*
 * Builds the naming grid of a plate: row letters, column numbers and well names such as "A1",
 * listed in row-major order.
 */
using XImagingXhandler.XDAL;

namespace XCore
{
    public class WellBll
    {
        public Well GenerateWellInformation(int rowNum,int columnNum)
        {
            Well well = new Well();
            System.Collections.ArrayList listRow = new System.Collections.ArrayList();
            System.Collections.ArrayList listColumn = new System.Collections.ArrayList();
            System.Collections.ArrayList listAll = new System.Collections.ArrayList();
            // For rowNum 2 and columnNum 3, the rows are A and B, the columns are 1 to 3, and the
            // wells are A1, A2, A3, B1, B2, B3. Columns are collected only during the first row,
            // so rowNum 0 leaves all three lists empty.
            for (int i = 1; i < rowNum+1; i++)
            {
                string rowName = GetColumnChar(i-1);
                listRow.Add(rowName);
                for (int j = 1; j < columnNum+1; j++)
                {
                    if (i == 1)
                        listColumn.Add(j);
                    string wellName = rowName + j.ToString();
                    listAll.Add(wellName);
                }
            }
            well.rowName = listRow;
            well.columnName = listColumn;
            well.WellName = listAll;
            return well;
        }
        /// <summary>
        /// 列号转换成字母
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        private static string GetColumnChar(int col)
        {
            // Uses zero-based, spreadsheet-style lettering: 0 gives "A" and 25 gives "Z". For 26
            // the quotient is 1 and the remainder is 0, giving GetColumnChar(0) + "A" = "AA".
            int quotient = col / 26;
            int remainder = col % 26;
            if (quotient > 0)
                return (GetColumnChar(quotient - 1) + (char)(remainder + 65));
            return ((char)(remainder + 65)).ToString();
        }
    }
}
