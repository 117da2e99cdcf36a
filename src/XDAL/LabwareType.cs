/*
 * Row shape of labwaretype. is_default_type selects the list a type appears in, and only types
 * with labware_type_status 1 are listed.
 */
using System;

namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 标签类型
    /// </summary>
    public class LabwareType
    {
        public string labwaretype_id { get; set; }
        public string labwaretype_name { get; set; }
        public string labware_well_name_en { get; set; }
        public int is_default_type { get; set; }
        public int labware_type_status { get; set; }
        public DateTime labware_type_timestamp { get; set; }
    }
}
