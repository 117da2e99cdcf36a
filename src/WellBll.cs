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
            for (int i = 1; i < rowNum+1; i++)
            {
                string rownumber = GetColumnChar(i-1);
                listRow.Add(rownumber);
                for (int j = 1; j < columnNum+1; j++)
                {
                    if (i == 1)
                        listColumn.Add(j);
                    string W = rownumber + j.ToString();
                    listAll.Add(W);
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
            int remainder = col / 26;
            int divisor = col % 26;
            if (remainder > 0)
                return (GetColumnChar(remainder - 1) + (char)(divisor + 65));
            return ((char)(divisor + 65)).ToString();
        }
    }
}
