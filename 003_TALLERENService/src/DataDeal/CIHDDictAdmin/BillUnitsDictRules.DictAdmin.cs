using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class BillUnitsDictRules
    {
        /// <summary>
        /// 计价单位字典
        /// </summary>
        public int GetBillUnitsList(ref IHBillUnitsList clsListBillUnits)
        {
            m_clsValidate.CheckRequired(clsListBillUnits, "clsListBillUnits");
            return m_clsDAO.GetBillUnitsList(ref clsListBillUnits);
        }
    }
}
