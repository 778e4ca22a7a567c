/*
 * Checks waiting-for-bed arguments and passes them to WaitBedPatsDAO, returning its result. Insert
 * passes nWaitNo by ref to the DAO for the wait number, update needs that number, and delete needs
 * either a patient ID or a wait number.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// WaitBedPatsRulse：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class WaitBedPatsRulse : RulesBase<WaitBedPatsDAO, WaitBedPatsValidate>
    {
        public WaitBedPatsRulse(WaitBedPatsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 记一个等床病人，病人ID与等候科室必填；nWaitNo 带回等候号
        /// </summary>
        public int InsertWaitBedPats(IHDWaitBedPats clsWaitBedPats, ref int nWaitNo)
        {
            m_clsValidate.CheckRequired(clsWaitBedPats, "clsWaitBedPats");
            m_clsValidate.CheckRequired(clsWaitBedPats.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsWaitBedPats.strDeptWaitFor, "strDeptWaitFor");
            return m_clsDAO.InsertWaitBedPats(clsWaitBedPats, ref nWaitNo);
        }

        /// <summary>
        /// 改一个等床病人，等候号必填
        /// </summary>
        public int UpdateWaitBedPats(IHDWaitBedPats clsWaitBedPats)
        {
            m_clsValidate.CheckRequired(clsWaitBedPats, "clsWaitBedPats");
            m_clsValidate.CheckRequired(clsWaitBedPats.nWaitNo, "nWaitNo");
            return m_clsDAO.UpdateWaitBedPats(clsWaitBedPats);
        }

        /// <summary>
        /// 删等床病人，病人ID与等候号至少给一个
        /// </summary>
        public int DeleteWaitBedPats(IHDWaitBedPatsDeleteQry clsWaitBedPatsDelQry)
        {
            m_clsValidate.CheckRequired(clsWaitBedPatsDelQry, "clsWaitBedPatsDelQry");
            // The null-coalescing picks the patient ID when present and the wait number otherwise,
            // so the check passes if either is given. The name reported is strPatientId in both
            // cases.
            m_clsValidate.CheckRequired((object)clsWaitBedPatsDelQry.strPatientId ?? clsWaitBedPatsDelQry.nWaitNo, "strPatientId");
            return m_clsDAO.DeleteWaitBedPats(clsWaitBedPatsDelQry);
        }
    }
}
