/*
 * Thin business layer for lattice records: both methods pass straight to one GetOrSetLattice
 * instance owned by this object and return its lookup by id or its update result unchanged.
 */
using XImagingXhandler.XDAL;

namespace XCore
{
    /*
     * 标签名称：任务设计
     * 功能目的：实现任务设计逻辑
     */
    public class LatticeBll
    {
        private GetOrSetLattice getOrSetLattice = new GetOrSetLattice();
        /// <summary>
        /// 根据latticeId查询lattice
        /// </summary>
        /// <param name="latticeId"></param>
        /// <returns></returns>
        public Lattice GetLatticeById(string latticeId)
        {
            return getOrSetLattice.GetLatticeDataByIdFromdb(latticeId);
        }

        public int UpdateLattice(Lattice lattice)
        {
            return getOrSetLattice.UpdateLatticeIntodb(lattice);
        }
    }
}
