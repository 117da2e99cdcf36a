/*
 * Reads and writes labwaretype rows and lists the well shape, diameter and height options. Each
 * method is a single SqliteHelper call with its own connection. Parameters come from an anonymous
 * object or the LabwareType itself, bound as $PropertyName. Insert and update do not look at
 * names. The duplicate-name test is a separate query.
 */
using System.Collections.ObjectModel;

namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 标签类型基础数据的数据库操作
    /// </summary>
    public class GetOrSetLabwareTypedb
    {
        /// <summary>
        /// Types of the given kind (is_default_type) that are in use, oldest first.
        /// </summary>
        public ObservableCollection<LabwareType> GetLabwareTypeFromdb(int kind)
        {
            // The anonymous property kind is bound as $kind. Only rows with status 1 are returned.
            // With kind 0, types stored with is_default_type 1 are left out.
            return SqliteHelper.Query<LabwareType>("SELECT * FROM labwaretype WHERE is_default_type = $kind AND labware_type_status = 1 ORDER BY labware_type_timestamp", new { kind });
        }

        public int AddLabwareTypeIntodb(LabwareType labwareType)
        {
            // Every property of LabwareType is bound, and each $name here matches one of them. The
            // result is the rows affected, 1 on a successful insert.
            return SqliteHelper.Execute("INSERT INTO labwaretype (labwaretype_id, labwaretype_name, labware_well_name_en, is_default_type, labware_type_status, labware_type_timestamp) "
                + "VALUES ($labwaretype_id, $labwaretype_name, $labware_well_name_en, $is_default_type, $labware_type_status, $labware_type_timestamp)", labwareType);
        }

        /// <summary>
        /// True when another type (any type, when the id is null) already has this name.
        /// </summary>
        public bool GetIsDoubleLabwareTypeOndb(LabwareType labwareType)
        {
            // A null labwaretype_id is bound as DBNull, so "$labwaretype_id IS NULL" holds and
            // every row with the name counts. When a type is renamed to its own current name, its
            // id excludes its own row and the result is false.
            return SqliteHelper.Query<LabwareType>("SELECT * FROM labwaretype WHERE labwaretype_name = $labwaretype_name AND ($labwaretype_id IS NULL OR labwaretype_id <> $labwaretype_id)", labwareType).Count > 0;
        }

        /// <summary>
        /// Sets the names and timestamp only: the caller's record holds defaults for the rest.
        /// </summary>
        public int UpdateLabwareTypeFromdb(LabwareType labwareType)
        {
            // is_default_type and labware_type_status are not in the SET list, so a rename keeps
            // the type's kind. The result is 0 when no row has the id.
            return SqliteHelper.Execute("UPDATE labwaretype SET labwaretype_name = $labwaretype_name, labware_well_name_en = $labware_well_name_en, labware_type_timestamp = $labware_type_timestamp WHERE labwaretype_id = $labwaretype_id", labwareType);
        }

        public int DeleteLabwareTypeFromdb(string labwaretypeid)
        {
            // The parameter name comes from the anonymous property labwaretypeid.
            return SqliteHelper.Execute("DELETE FROM labwaretype WHERE labwaretype_id = $labwaretypeid", new { labwaretypeid });
        }

        public ObservableCollection<LabwareRoundShape> GetLabwareRoundShapeData()
        {
            // The empty anonymous object binds no parameters.
            return SqliteHelper.Query<LabwareRoundShape>("SELECT * FROM labwareroundshape ORDER BY roundshape_id", new { });
        }

        public ObservableCollection<LabwareRoundDiameter> GetLabwareRoundDiameterData()
        {
            return SqliteHelper.Query<LabwareRoundDiameter>("SELECT * FROM labwarerounddiameter ORDER BY rounddiameter_id", new { });
        }

        public ObservableCollection<LabwareRoundHeight> GetLabwareRoundHeightData()
        {
            return SqliteHelper.Query<LabwareRoundHeight>("SELECT * FROM labwareroundheight ORDER BY roundheight_id", new { });
        }
    }
}
