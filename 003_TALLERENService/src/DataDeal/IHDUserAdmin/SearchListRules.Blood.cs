using TALLEREN.DataModel;

namespace DataDeal.IHDUserAdmin
{
    public partial class SearchListRules
    {
        /// <summary>
        /// 病人的配血信息（病人ID必填），返回查到的行数
        /// </summary>
        public int SearchBloodMatchInfo(string strPatientID, ref IHDBloodMatchInfoList clsList)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsList, "clsBloodMatchInfoList");
            return m_clsDAO.SearchBloodMatchInfo(strPatientID, ref clsList);
        }

        /// <summary>
        /// 病人的取血信息（病人ID必填），返回查到的行数
        /// </summary>
        public int SearchBloodRecInfo(string strPatientID, ref IHDBloodRecInfoList clsList)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsList, "clsBloodRecInfoList");
            return m_clsDAO.SearchBloodRecInfo(strPatientID, ref clsList);
        }
    }
}
