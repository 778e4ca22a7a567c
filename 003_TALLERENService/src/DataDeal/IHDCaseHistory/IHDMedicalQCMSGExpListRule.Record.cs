using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    public partial class IHDMedicalQCMSGExpListRule
    {
        /// <summary>
        /// 各病人（就诊）的病案质量反馈，带姓名与床位；每项病人ID必填，返回总条数
        /// </summary>
        public int GetMedicalQCMSG(IHDPatientQryList clsListPatientQry, ref IHDMedicalQCMSGExpList clsListMedicalQCMSG)
        {
            m_clsValidate.CheckRequired(clsListPatientQry, "clsListPatientQry");
            m_clsValidate.CheckRequired(clsListMedicalQCMSG, "clsListMedicalQCMSG");
            int nCount = 0;
            clsListMedicalQCMSG.Clear();
            foreach (LANNEVELPatientQry clsPatientQry in clsListPatientQry)
            {
                m_clsValidate.CheckRequired(clsPatientQry.strPatientID, "strPatientID");
                nCount += m_clsDAO.GetMedicalQCMSG(clsPatientQry, ref clsListMedicalQCMSG);
            }
            return nCount;
        }
    }
}
