/*
 * Checks the output list with CheckRequired, under the name clsListClinicItem, then has
 * IHDClinicItemDAO fill it from the temporary order table. This class also implements the
 * IClinicItemRules contract.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicItemRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDClinicItemRules : RulesBase<IHDClinicItemDAO, IHDClinicItemValidate>, IClinicItemRules
    {
        public IHDClinicItemRules(IHDClinicItemDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 临时医嘱表中各医嘱对应的诊疗项目
        /// </summary>
        public int GetClinicItemList(ref IHDClinicItemList list)
        {
            m_clsValidate.CheckRequired(list, "clsListClinicItem");
            return m_clsDAO.GetClinicItemList(ref list);
        }
    }
}
