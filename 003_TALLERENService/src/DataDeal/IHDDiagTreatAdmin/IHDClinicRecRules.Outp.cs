using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class IHDClinicRecRules
    {
        /// <summary>
        /// 就诊记录查询，查询对象必填
        /// </summary>
        public int GetClinicRecords(IHDClinicRecQry clsClinicRecQry, ref IHDClinicRecList clsListClinicRec)
        {
            m_clsValidate.CheckRequired(clsClinicRecQry, "clsClinicRecQry");
            m_clsValidate.CheckRequired(clsListClinicRec, "clsListClinicRec");
            return m_clsDAO.GetClinicRecords(clsClinicRecQry, ref clsListClinicRec);
        }
    }
}
