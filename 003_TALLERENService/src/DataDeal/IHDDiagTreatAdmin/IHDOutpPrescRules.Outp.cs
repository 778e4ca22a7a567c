using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class IHDOutpPrescRules
    {
        /// <summary>
        /// 门诊处方查询，查询列表必填
        /// </summary>
        public int SearchOutpPrescs(IHDPrescsQryList clsListPresecQry, ref IHDOutpPrescList clsListOutpPresc)
        {
            m_clsValidate.CheckRequired(clsListPresecQry, "clsListPresecQry");
            m_clsValidate.CheckRequired(clsListOutpPresc, "clsListOutpPresc");
            return m_clsDAO.SearchOutpPrescs(clsListPresecQry, ref clsListOutpPresc);
        }
    }
}
