using TALLEREN.DataModel;

namespace DataDeal.IHDDBUserAgent
{
    public partial class ComputerRule
    {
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
