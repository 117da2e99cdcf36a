/*
 * Supplies a fixed list of two shaker directions, id "1" and id "2", each with a Chinese display
 * name, and builds a new list on every call.
 */
using System.Collections.Generic;
using XImagingXhandler.XDAL;

namespace XCore
{
    public class ShakerBll
    {
        public List<ShakerDirection> GenerateShakerDirection()
        {
            List<ShakerDirection> shakerDirectionList = new List<ShakerDirection>();

            ShakerDirection shakerDirection = new ShakerDirection();

            shakerDirection.shakerdirection_id = "1";
            shakerDirection.shakerdirection_name = "顺时针";
            shakerDirectionList.Add(shakerDirection);

            // A new object is needed here; reusing the first one would add the same instance twice
            // and overwrite its values.
            shakerDirection = new ShakerDirection();
            shakerDirection.shakerdirection_id = "2";
            shakerDirection.shakerdirection_name = "逆时针";
            shakerDirectionList.Add(shakerDirection);

            return shakerDirectionList;
        }
    }
}
