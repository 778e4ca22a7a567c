/*
 * Guards the clinic item lookup: the query object and the list to fill each go through
 * CheckRequired, and only then does ClinicItemNameDictDAO run the lookup, whose count is returned
 * unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ClinicItemNameDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ClinicItemNameDictRules : RulesBase<ClinicItemNameDictDAO, ClinicItemNameDictValidate>
    {
        public ClinicItemNameDictRules(ClinicItemNameDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 诊疗项目
        /// </summary>
        public int GetClinicItemList(IHDClinicItemQry clsClinicItemQry, ref IHDClinicItemList clsListClinicItem)
        {
            m_clsValidate.CheckRequired(clsClinicItemQry, "clsClinicItemQry");
            m_clsValidate.CheckRequired(clsListClinicItem, "clsListClinicItem");
            // The list is passed by ref, so whatever list the DAO leaves in the variable reaches
            // the caller.
            return m_clsDAO.GetClinicItemList(clsClinicItemQry, ref clsListClinicItem);
        }
    }
}
