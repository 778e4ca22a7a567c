using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DrugNameDictRules
    {
        /// <summary>
        /// 药品的医保甲乙类标志，药品编码必填
        /// </summary>
        public int GetYBApply(string strDrugCode, ref char strYBApply)
        {
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            return m_clsDAO.GetYBApply(strDrugCode, ref strYBApply);
        }
    }
}
