/*
 * Business layer over GetOrSetLabwareTypedb for labware type records. Most methods pass straight
 * to one data-layer call. AddNewLabwareTypeInfoWithCheck is the exception: it builds the entity,
 * asks the database whether it duplicates an existing one, and then updates or inserts it while
 * keeping the caller's in-memory collection in step. Results are the data layer's int codes, plus
 * -2 for a duplicate.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using XImagingXhandler.XDAL;

namespace XCore
{
    /*
    * 标签名称：系统数据
    * 功能目的：操作标签类型基础数据
    */
    public class LabwareTypeBll
    {

        /// <summary>
        /// One data-layer instance is created per LabwareTypeBll and shared by every method.
        /// </summary>
        private GetOrSetLabwareTypedb getOrSetLabwareTypedb = new GetOrSetLabwareTypedb();

        public ObservableCollection<LabwareType> GetLabwareTypeListInfo(int kind)
        {
            return getOrSetLabwareTypedb.GetLabwareTypeFromdb(kind);
        }
        /// <summary>
        /// 增加标签类型信息方法
        /// </summary>
        /// <param name="labwareType">标签类型实体类对象</param>
        /// <returns>增加标签类型信息执行成功返回1，否则返回非1值</returns>
        public int AddLabwareTypeInfo(LabwareType labwareType)
        {
            return getOrSetLabwareTypedb.AddLabwareTypeIntodb(labwareType);

        }

        /// <summary>
        /// 增加新的标签类型信息时的检查方法
        /// </summary>
        /// <param name="labwareTypeName">标签类型名称</param>
        /// <param name="labwareTypeNameEN">标签类型英文名称</param>
        /// <param name="custdata">标签类型集合</param>
        /// <param name="labwareTypeid">标签类型id，为空时新增</param>
        /// <returns>重复时返回-2，否则返回数据库操作结果</returns>
        public int AddNewLabwareTypeInfoWithCheck(string labwareTypeName, string labwareTypeNameEN, ObservableCollection<LabwareType> custdata, string labwareTypeid = "")
        {
            LabwareType labwareType = new LabwareType();

            // An empty id means insert and any other value means edit the record with that id, so
            // the id is set before the duplicate check sees the entity.
            if (labwareTypeid != "")
            {
                labwareType.labwaretype_id = labwareTypeid;
            }

            labwareType.labwaretype_name = labwareTypeName;
            labwareType.labware_well_name_en = labwareTypeNameEN;
            // New and edited types are stored as non-default with status 1, and the timestamp
            // comes from the local clock at call time.
            labwareType.is_default_type = 0;
            labwareType.labware_type_status = 1;
            labwareType.labware_type_timestamp = DateTime.Now;

            bool isDuplicate = getOrSetLabwareTypedb.GetIsDoubleLabwareTypeOndb(labwareType);//请求数据库，进行重复性验证

            // A duplicate ends the call before any database write or change to custdata.
            if (isDuplicate)
            {
                return -2;
            }
            else
            {
                if (labwareTypeid != "")
                {
                    // The item with this id must be in custdata, because FirstOrDefault otherwise
                    // yields null and the assignment throws NullReferenceException. Only the two
                    // names are copied, and the rest of the list item is left as it was.
                    custdata.FirstOrDefault(x => x.labwaretype_id == labwareType.labwaretype_id).labwaretype_name = labwareTypeName;
                    custdata.FirstOrDefault(x => x.labwaretype_id == labwareType.labwaretype_id).labware_well_name_en = labwareTypeNameEN;

                    return getOrSetLabwareTypedb.UpdateLabwareTypeFromdb(labwareType);
                }
                else
                {
                    // Format "N" gives 32 hex digits with no hyphens.
                    labwareType.labwaretype_id = Guid.NewGuid().ToString("N");
                    // The item joins custdata only when the insert returns 1, so a failed insert
                    // leaves no entry in the list.
                    int result = AddLabwareTypeInfo(labwareType);
                    if (result == 1)
                        custdata.Add(labwareType);
                    return result;
                }
            }


        }
        /// <summary>
        /// 调用标签类型数据层代码，进行标签类型基础数据删除操作
        /// </summary>
        /// <param name="labwareTypeid">标签类型id</param>
        /// <returns>返回值为1-删除标签类型基础数据成功；返回值为非1-删除标签类型基础数据失败</returns>
        public int DeleteLabwareTypeInfo(string labwareTypeid)
        {
            return getOrSetLabwareTypedb.DeleteLabwareTypeFromdb(labwareTypeid);
        }
        /// <summary>
        /// 获取标签孔形状基础数据方法
        /// </summary>
        /// <returns>标签孔形状</returns>
        public ObservableCollection<LabwareRoundShape> GetLabwareRoundShape()
        {
            return getOrSetLabwareTypedb.GetLabwareRoundShapeData();
        }

        /// <summary>
        /// 获取标签孔底部直径下拉框选项基础数据
        /// </summary>
        /// <returns>标签孔底部直径</returns>
        public ObservableCollection<LabwareRoundDiameter> GetLabwareRoundDiameter()
        {
            return getOrSetLabwareTypedb.GetLabwareRoundDiameterData();
        }
        /// <summary>
        /// 获取标签高度下拉选项基础数据
        /// </summary>
        /// <returns>标签高度</returns>
        public ObservableCollection<LabwareRoundHeight> GetLabwareRoundHeight()
        {

            return getOrSetLabwareTypedb.GetLabwareRoundHeightData();
        }
    }
}
