/*
 * Lists every row of the method table as Method objects, ordered by method_id.
 */
using System.Collections.ObjectModel;

namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 方法库的数据库操作
    /// </summary>
    public class GetOrSetMethoddb
    {
        public ObservableCollection<Method> GetMethodFromdb()
        {
            return SqliteHelper.Query<Method>("SELECT * FROM method ORDER BY method_id", new { });
        }
    }
}
