using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class OfficialDrugCatalogRules
    {
        /// <summary>
        /// 限制用药目录，药品编码、医保类型与费别必填
        /// </summary>
        public int GetDrugCatLog(string strDrugCode, string strMedType, string strChargeType, ref int iConstrain)
        {
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            m_clsValidate.CheckRequired(strMedType, "strMedType");
            m_clsValidate.CheckRequired(strChargeType, "strChargeType");
            return m_clsDAO.GetDrugCatLog(strDrugCode, strMedType, strChargeType, ref iConstrain);
        }
    }
}
