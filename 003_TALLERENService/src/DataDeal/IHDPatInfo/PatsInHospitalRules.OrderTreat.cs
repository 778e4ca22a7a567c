using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatsInHospitalRules
    {
        /// <summary>
        /// 在院病人基本信息
        /// </summary>
        public int GetInPatBasicInfo(IHDInPatQry q, ref IHDInPatBasicInfo c)
        {
            m_clsValidate.CheckRequired(q, "clsInPatQry");
            m_clsValidate.CheckRequired(c, "clsInPatBasicInfo");
            return m_clsDAO.GetInPatBasicInfo(q, ref c);
        }

        /// <summary>
        /// 改写在院记录（病人ID、就诊次必填）
        /// </summary>
        public int UpdateInPatBasicInfo(IHDInPatBasicInfo c)
        {
            m_clsValidate.CheckRequired(c, "clsInPatBasicInfo");
            m_clsValidate.CheckRequired(c.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(c.nVisitID, "nVisitID");
            return m_clsDAO.UpdateInPatBasicInfo(c);
        }
    }
}
