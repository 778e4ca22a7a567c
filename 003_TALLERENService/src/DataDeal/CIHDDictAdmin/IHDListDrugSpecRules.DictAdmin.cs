using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class IHDListDrugSpecRules
    {
        /// <summary>
        /// 药品库存中的医保类型，药品编码必填
        /// </summary>
        public int GetDrugStockCount(string strDrugCode, string strStorage, ref List<string> strListMedType)
        {
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            m_clsValidate.CheckRequired(strListMedType, "strListMedType");
            return m_clsDAO.GetDrugStockCount(strDrugCode, strStorage, ref strListMedType);
        }
    }
}
