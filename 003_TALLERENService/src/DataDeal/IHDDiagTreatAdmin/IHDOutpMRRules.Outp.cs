using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class IHDOutpMRRules
    {
        /// <summary>
        /// 门诊病历查询，查询对象必填
        /// </summary>
        public int GetOutpMRs(IHDOutpMRQry clsOutpMRQry, ref IHDOutpMRList clsListOutpMR)
        {
            m_clsValidate.CheckRequired(clsOutpMRQry, "clsOutpMRQry");
            m_clsValidate.CheckRequired(clsListOutpMR, "clsListOutpMR");
            return m_clsDAO.GetOutpMRs(clsOutpMRQry, ref clsListOutpMR);
        }
    }
}
