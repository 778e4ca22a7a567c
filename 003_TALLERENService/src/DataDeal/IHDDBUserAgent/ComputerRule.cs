/*
 * Looks up a registered computer: GetComputerID checks that the query object is given, then passes
 * it and the caller's result object to ComputerDAO and returns the DAO's count unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// ComputerRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ComputerRule : RulesBase<ComputerDAO, ComputerValidater>
    {
        public ComputerRule(ComputerDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 找已注册的计算机
        /// </summary>
        public int GetComputerID(IHDComputerInfoQry clsComputerInfoQry, ref IHDComputerInfo clsComputerInfo)
        {
            m_clsValidate.CheckRequired(clsComputerInfoQry, "clsComputerInfoQry");
            return m_clsDAO.GetComputerID(clsComputerInfoQry, ref clsComputerInfo);
        }
    }
}
