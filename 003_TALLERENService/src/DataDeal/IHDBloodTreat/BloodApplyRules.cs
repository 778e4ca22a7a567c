/*
 * Checks the inputs of each blood-application request, then delegates to BloodApplyDAO with the
 * same arguments and returns its count unchanged. The read by number, the summary read by patient,
 * the insert and the update each have their own required fields. Only the new-number fetch runs
 * with no check.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodApplyRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class BloodApplyRules : RulesBase<BloodApplyDAO, BloodApplyValidate>
    {
        public BloodApplyRules(BloodApplyDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 按申请单编号读用血申请（编号必填），返回查到的行数
        /// </summary>
        public int GetPatBloodApply(string strApplyNum, ref IHDPatBloodApply clsPatBloodApply)
        {
            m_clsValidate.CheckRequired(strApplyNum, "strApplyNum");
            return m_clsDAO.GetPatBloodApply(strApplyNum, ref clsPatBloodApply);
        }

        /// <summary>
        /// 病人的用血申请（基础，病人ID必填）
        /// </summary>
        public int GetBasicPatBloodApply(string strPatID, ref IHDBasicPatBloodApplyList clsList)
        {
            m_clsValidate.CheckRequired(strPatID, "strPatID");
            m_clsValidate.CheckRequired(clsList, "clsListBasicPatBloodApply");
            return m_clsDAO.GetBasicPatBloodApply(strPatID, ref clsList);
        }

        /// <summary>
        /// 插入用血申请（申请单编号、病人ID必填）
        /// </summary>
        public int InsertPatBloodApply(IHDPatBloodApply clsPatBloodApply)
        {
            // The object is checked before its fields are read. An insert needs both the apply
            // number and the patient ID; the patient ID is the one required field that the update
            // does not demand.
            m_clsValidate.CheckRequired(clsPatBloodApply, "clsPatBloodApply");
            m_clsValidate.CheckRequired(clsPatBloodApply.strApplyNum, "strApplyNum");
            m_clsValidate.CheckRequired(clsPatBloodApply.strPatientID, "strPatientID");
            return m_clsDAO.InsertPatBloodApply(clsPatBloodApply);
        }

        /// <summary>
        /// 改写用血申请（申请单编号必填），返回改动的行数
        /// </summary>
        public int UpdatePatBloodApply(IHDPatBloodApply clsPatBloodApply)
        {
            // Only the number is required because the DAO's UPDATE finds the row by apply_num
            // alone and rewrites every other column.
            m_clsValidate.CheckRequired(clsPatBloodApply, "clsPatBloodApply");
            m_clsValidate.CheckRequired(clsPatBloodApply.strApplyNum, "strApplyNum");
            return m_clsDAO.UpdatePatBloodApply(clsPatBloodApply);
        }

        /// <summary>
        /// 新的用血申请编号
        /// </summary>
        public int FetchNewBloodApplyNum(ref string strApplyNum)
        {
            return m_clsDAO.FetchNewBloodApplyNum(ref strApplyNum);
        }
    }
}
