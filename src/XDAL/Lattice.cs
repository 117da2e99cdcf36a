/*
 * Row shape of the lattice table, read and updated by GetOrSetLattice.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 台面位置
    /// </summary>
    public class Lattice
    {
        public string lattice_id { get; set; }
        public string lattice_num { get; set; }
        public string labware_id { get; set; }
    }
}
