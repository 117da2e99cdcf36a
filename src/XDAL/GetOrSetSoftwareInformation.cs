/*
 * Returns the lowest-id softwareinformation row with the given is_available value, or null when
 * there is none.
 */
using System.Linq;

namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 软件信息的数据库操作
    /// </summary>
    public class GetOrSetSoftwareInformation
    {
        public SoftwareInformation GetSoftwareInformationDataFromdb(int isAvailable)
        {
            return SqliteHelper.Query<SoftwareInformation>("SELECT * FROM softwareinformation WHERE is_available = $isAvailable ORDER BY software_id LIMIT 1", new { isAvailable }).FirstOrDefault();
        }
    }
}
