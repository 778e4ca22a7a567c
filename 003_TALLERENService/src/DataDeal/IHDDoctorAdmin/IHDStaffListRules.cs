/*
 * Checks staff query arguments before passing them to IHDStaffListDAO, and returns the DAO's row
 * counts.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// IHDStaffListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDStaffListRules : RulesBase<IHDStaffListDAO, IHDStaffListValidate>
    {
        public IHDStaffListRules(IHDStaffListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 查员工
        /// </summary>
        public int GetStaffList(IHDStaffQryInfo clsStaffQryInfo, ref IHDStaffList clsListStaff)
        {
            // The filters inside the query object are all optional; only the object and the list
            // to fill are checked.
            m_clsValidate.CheckRequired(clsStaffQryInfo, "clsStaffQryInfo");
            m_clsValidate.CheckRequired(clsListStaff, "clsListStaff");
            return m_clsDAO.GetStaffList(clsStaffQryInfo, ref clsListStaff);
        }

        /// <summary>
        /// 药占比
        /// </summary>
        public int GetDoctorDrugScaleList(IHDSearchDrugScaleQry clsSearDrugScale, ref IHDDrugScaleList clsListDrugScale)
        {
            m_clsValidate.CheckRequired(clsSearDrugScale, "clsSearDrugScale");
            // The outpatient-or-inpatient value is checked because the DAO uses it to pick
            // outpatient or inpatient billing. Dates, department and grouping stay optional.
            m_clsValidate.CheckRequired(clsSearDrugScale.eOutpOrInp, "clsSearDrugScale.eOutpOrInp");
            m_clsValidate.CheckRequired(clsListDrugScale, "clsListDrugScale");
            return m_clsDAO.GetDoctorDrugScaleList(clsSearDrugScale, ref clsListDrugScale);
        }
    }
}
