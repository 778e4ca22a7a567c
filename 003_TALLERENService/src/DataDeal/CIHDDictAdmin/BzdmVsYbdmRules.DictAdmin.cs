using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class BzdmVsYbdmRules
    {
        /// <summary>
        /// 医保项目对码，费别与药品编码必填
        /// </summary>
        public int GetBZDMList(string strChargeType, string strDrugCode, ref IHDBZDMVSYBDMList clsBZDMVSYBDMList)
        {
            m_clsValidate.CheckRequired(strChargeType, "strChargeType");
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            m_clsValidate.CheckRequired(clsBZDMVSYBDMList, "clsBZDMVSYBDMList");
            return m_clsDAO.GetBZDMList(strChargeType, strDrugCode, ref clsBZDMVSYBDMList);
        }
    }
}
