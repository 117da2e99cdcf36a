/*
 * Reads one deck position by id and writes back its number and labware id.
 */
using System.Linq;

namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 台面位置的数据库操作
    /// </summary>
    public class GetOrSetLattice
    {
        public Lattice GetLatticeDataByIdFromdb(string latticeId)
        {
            // FirstOrDefault yields null when no row has the id.
            return SqliteHelper.Query<Lattice>("SELECT * FROM lattice WHERE lattice_id = $latticeId", new { latticeId }).FirstOrDefault();
        }

        public int UpdateLatticeIntodb(Lattice lattice)
        {
            // The result is 0 when no row has the id.
            return SqliteHelper.Execute("UPDATE lattice SET lattice_num = $lattice_num, labware_id = $labware_id WHERE lattice_id = $lattice_id", lattice);
        }
    }
}
