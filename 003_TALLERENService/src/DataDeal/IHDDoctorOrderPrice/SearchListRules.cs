/*
 * Guards the price and drug lookups of SearchListDAO. Each method checks its required arguments
 * through the validator, then hands the same arguments to the DAO and returns its count. The only
 * required arguments are the result list and, where the method has one, the drug code list or the
 * drug name. Order text, route and storage pass through unchecked.
 */
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDDoctorOrderPrice
{
    /// <summary>
    /// SearchListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class SearchListRules : RulesBase<SearchListDAO, SearchListValidate>
    {
        public SearchListRules(SearchListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 一条医嘱的计价项目
        /// </summary>
        public int GetClinicItemPriceList(IHDEnumClinicItemClass eClass, string strOrderText, string strAdministration, ref IHDClinicItemPriceList list)
        {
            m_clsValidate.CheckRequired(list, "clsListClinicItemPrice");
            return m_clsDAO.GetClinicItemPriceList(eClass, strOrderText, strAdministration, ref list);
        }

        /// <summary>
        /// 临时医嘱表中各医嘱的计价项目
        /// </summary>
        public int GetClinicItemPriceList(ref IHDClinicItemPriceList list)
        {
            m_clsValidate.CheckRequired(list, "clsListClinicItemPrice");
            return m_clsDAO.GetClinicItemPriceList(ref list);
        }

        /// <summary>
        /// 临时医嘱表中各医嘱的药品规格与剂量（药品代码列表必填）
        /// </summary>
        public int GetDrugItemPriceList(List<string> listDrugCode, ref IHDClinicItemPriceList list)
        {
            // Null entries inside the code list are not rejected here; the DAO filters them out.
            m_clsValidate.CheckRequired(listDrugCode, "listDrugCode");
            m_clsValidate.CheckRequired(list, "clsListClinicItemPrice");
            return m_clsDAO.GetDrugItemPriceList(listDrugCode, ref list);
        }

        /// <summary>
        /// 药品费用（药品名称必填）
        /// </summary>
        public int GetMedicineCostList(IHDEnumClinicItemClass eClass, string strItemName, string strStorage, ref IHDMedicineCostList list)
        {
            // strStorage may be null, in which case the DAO searches every storage.
            m_clsValidate.CheckRequired(strItemName, "strItemName");
            m_clsValidate.CheckRequired(list, "clsListMedicinerCost");
            return m_clsDAO.GetMedicineCostList(eClass, strItemName, strStorage, ref list);
        }
    }
}
