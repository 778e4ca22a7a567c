using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatMasterIndexRules
    {
        /// <summary>
        /// 病人基本信息
        /// </summary>
        public int GetPatBasicInfo(IHDPatBasicQry clsPatBasicQry, ref IHDPatBasicInfoList clsListPatBasicInfo)
        {
            m_clsValidate.CheckRequired(clsPatBasicQry, "clsPatBasicQry");
            m_clsValidate.CheckRequired(clsListPatBasicInfo, "clsListPatBasicInfo");
            return m_clsDAO.GetPatBasicInfo(clsPatBasicQry, ref clsListPatBasicInfo);
        }

        /// <summary>
        /// 病人的合同单位，病人ID必填
        /// </summary>
        public int GetPatUnitInContractInfo(string strPatientID, ref string strUnitInContract)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.GetPatUnitInContractInfo(strPatientID, ref strUnitInContract);
        }

        /// <summary>
        /// 在院病人基本信息
        /// </summary>
        public int GetInPatBasicInfo(IHDInPatQry clsInPatQry, ref IHDInPatBasicInfo clsInPatBasicInfo)
        {
            m_clsValidate.CheckRequired(clsInPatQry, "clsInPatQry");
            m_clsValidate.CheckRequired(clsInPatBasicInfo, "clsInPatBasicInfo");
            return m_clsDAO.GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInfo);
        }
    }
}
