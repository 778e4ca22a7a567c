/*
 * Each search checks the query, its one required filter and the result list, then calls the DAO.
 * The two searches differ only in which filter is required.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugDispenseListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDDrugDispenseListRules : RulesBase<IHDDrugDispenseListDAO, IHDDrugDispenseListValidate>
    {
        public IHDDrugDispenseListRules(IHDDrugDispenseListDAO clsDAO) : base(clsDAO) { }

        public IHDDrugDispenseListRules(ISession session) : this(new IHDDrugDispenseListDAO(session)) { }

        /// <summary>
        /// 病人的发药记录，病人ID与列表必填
        /// </summary>
        public int SearchDrugDispenseListByPID(IHDDrugDispenseQuery clsQry, ref IHDDrugDispenseList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsDrugDispenseQry");
            // Only the patient ID is required. A department, dates or drug name set alongside it
            // still narrow the result.
            m_clsValidate.CheckRequired(clsQry.strPatientID, "clsDrugDispenseQry.strPatientID");
            m_clsValidate.CheckRequired(clsList, "clsListDrugDispense");
            return m_clsDAO.SearchDrugDispenseListByPID(clsQry, ref clsList);
        }

        /// <summary>
        /// 科室的发药记录，开单科室与列表必填
        /// </summary>
        public int SearchDrugDispenseListByDept(IHDDrugDispenseQuery clsQry, ref IHDDrugDispenseList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsDrugDispenseQry");
            // Same shape as the patient search but requires the ordering department; a patient ID
            // set with it filters too.
            m_clsValidate.CheckRequired(clsQry.strOrderByDeptCode, "clsDrugDispenseQry.strOrderByDeptCode");
            m_clsValidate.CheckRequired(clsList, "clsListDrugDispense");
            return m_clsDAO.SearchDrugDispenseListByDept(clsQry, ref clsList);
        }
    }
}
