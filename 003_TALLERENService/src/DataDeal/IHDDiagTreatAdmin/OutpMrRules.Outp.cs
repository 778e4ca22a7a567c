using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class OutpMrRules
    {
        /// <summary>
        /// 插入一组门诊病历：每份的病人ID、就诊日期、就诊号必填；返回插入的行数
        /// </summary>
        public int InsertOutpMRs(IHDOutpMRList clsListOutpMR)
        {
            m_clsValidate.CheckRequired(clsListOutpMR, "clsListOutpMR");
            int nRut = 0;
            foreach (IHDOutpMR c in clsListOutpMR)
            {
                m_clsValidate.CheckRequired(c.strPatientID, "clsOutpMR.strPatientID");
                m_clsValidate.CheckRequired(c.dtVisitDate, "clsOutpMR.dtVisitDate");
                m_clsValidate.CheckRequired(c.nVisitNO, "clsOutpMR.nVisitNO");
                nRut += m_clsDAO.InsertOutpMR(c);
            }
            return nRut;
        }
    }
}
