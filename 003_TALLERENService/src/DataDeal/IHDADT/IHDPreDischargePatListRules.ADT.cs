using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class IHDPreDischargePatListRules
    {
        /// <summary>
        /// 病区的出院通知病人，病区必填
        /// </summary>
        public int GetPreDischargePatList(string strWardCode, ref IHDPreDischargePatList clsListPreDischargePat)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(clsListPreDischargePat, "clsListPreDischargePat");
            return m_clsDAO.GetPreDischargePatList(strWardCode, ref clsListPreDischargePat);
        }
    }
}
