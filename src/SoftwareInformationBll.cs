/*
 * Fetches the software information record from the database layer, passing the isAvailable filter
 * through unchanged.
 */
using XImagingXhandler.XDAL;
using XCoreBLL.Resource;

namespace XCore
{
    public class SoftwareInformationBll
    {
        GetOrSetSoftwareInformation getOrSetSoftwareInformation = new GetOrSetSoftwareInformation();
        /// <summary>
        /// 查询软件信息表
        /// </summary>
        /// <returns></returns>
        public SoftwareInformation GetSoftwareInformationData(int isAvailable)
        {
            return getOrSetSoftwareInformation.GetSoftwareInformationDataFromdb(isAvailable);
        }
    }
}
