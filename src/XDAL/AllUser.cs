/*
 * Row shape for the alluser table. SqliteHelper maps columns to these properties by name, and
 * GetOrSetUserdb binds them as $name parameters.
 */
using System;

namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 用户
    /// </summary>
    public class AllUser
    {
        public string user_id { get; set; }
        public string user_name { get; set; }
        public string user_password { get; set; }
        public int user_status { get; set; }
        public int user_type { get; set; }
        public DateTime timestamp { get; set; }
    }
}
