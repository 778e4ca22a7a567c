using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class OutpTreatRecRules
    {
        /// <summary>
        /// 新增门诊处置记录
        /// </summary>
        public int InsertOutpTreatList(IHDOutpTreatList clsListOutpTreat)
        {
            m_clsValidate.CheckRequired(clsListOutpTreat, "clsListOutpTreat");
            return m_clsDAO.InsertOutpTreatList(clsListOutpTreat);
        }
    }
}
