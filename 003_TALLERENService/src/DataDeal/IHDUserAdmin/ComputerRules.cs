/*
 * Checks that a computer ID was given and passes the lookup to ComputerDAO, returning its row
 * count.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDUserAdmin
{
    /// <summary>
    /// ComputerRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ComputerRules : RulesBase<ComputerDAO, ComputerValidate>
    {
        public ComputerRules(ComputerDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 当前计算机的信息，计算机ID必填
        /// </summary>
        public int GetCurrentComputerInfo(string strComputerID, ref IHDComputerInfo clsComputerInfo)
        {
            // Only the ID is checked; clsComputerInfo may arrive null because the DAO replaces it
            // rather than filling it.
            m_clsValidate.CheckRequired(strComputerID, "strComputerID");
            return m_clsDAO.GetCurrentComputerInfo(strComputerID, ref clsComputerInfo);
        }
    }
}
