/*
 * Holds the row names, column names and well names of a plate as three untyped ArrayLists.
 */
using System.Collections;

namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 板孔位信息
    /// </summary>
    public class Well
    {
        public ArrayList rowName { get; set; }
        public ArrayList columnName { get; set; }
        public ArrayList WellName { get; set; }
    }
}
