using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class PreDischgedPatsRules
    {
        /// <summary>
        /// 出院时删病人的出院通知，病人ID必填
        /// </summary>
        public int DeletePreDischgedPats(string strPatientID)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.DeletePreDischgedPats(strPatientID);
        }

        /// <summary>
        /// 删病人的出院通知，病人ID必填
        /// </summary>
        public int DeletePreDischargedPats(string strPatientID)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.DeletePreDischgedPats(strPatientID);
        }

        /// <summary>
        /// 记一条出院通知，病人ID必填
        /// </summary>
        public int InsertBasicPreDischargePat(IHDBasicPreDischargePat clsBasicPreDischargePat)
        {
            m_clsValidate.CheckRequired(clsBasicPreDischargePat, "clsBasicPreDischargePat");
            m_clsValidate.CheckRequired(clsBasicPreDischargePat.strPatientID, "strPatientID");
            return m_clsDAO.InsertBasicPreDischargePat(clsBasicPreDischargePat);
        }

        /// <summary>
        /// 改一条出院通知，病人ID必填
        /// </summary>
        public int UpdateBasicPreDischargedPats(IHDBasicPreDischargePat clsBasicPreDischargePat)
        {
            m_clsValidate.CheckRequired(clsBasicPreDischargePat, "clsBasicPreDischargePat");
            m_clsValidate.CheckRequired(clsBasicPreDischargePat.strPatientID, "strPatientID");
            return m_clsDAO.UpdateBasicPreDischargedPats(clsBasicPreDischargePat);
        }
    }
}
