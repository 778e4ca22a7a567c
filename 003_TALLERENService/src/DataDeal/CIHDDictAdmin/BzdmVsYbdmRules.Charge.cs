using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class BzdmVsYbdmRules
    {
        /// <summary>
        /// 院内代码与医保代码对照，病人ID、费别必填
        /// </summary>
        public int GetHospToMIList(string strPatientID, int nVisitID, string strChargeType, ref IHDBZDM_VS_YBDMList clsList)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(strChargeType, "strChargeType");
            m_clsValidate.CheckRequired(clsList, "clsListHospToMI");
            return m_clsDAO.GetHospToMIList(strPatientID, nVisitID, strChargeType, ref clsList);
        }
    }
}
