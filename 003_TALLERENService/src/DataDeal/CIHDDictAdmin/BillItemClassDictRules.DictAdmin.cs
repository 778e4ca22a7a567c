using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class BillItemClassDictRules
    {
        /// <summary>
        /// 收据费用分类字典
        /// </summary>
        public int GetBillItemClassDictList(ref IHDBillItemClassDictInfoList clsListBillItemClassDictInfo)
        {
            m_clsValidate.CheckRequired(clsListBillItemClassDictInfo, "clsListBillItemClassDictInfo");
            return m_clsDAO.GetBillItemClassDictList(ref clsListBillItemClassDictInfo);
        }
    }
}
