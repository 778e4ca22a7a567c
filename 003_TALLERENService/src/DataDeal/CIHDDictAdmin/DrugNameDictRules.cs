/*
 * Checks that a drug code was given, then lets DrugNameDictDAO read that drug's yb_apply into the
 * ref char.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DrugNameDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DrugNameDictRules : RulesBase<DrugNameDictDAO, DrugNameDictValidate>
    {
        public DrugNameDictRules(DrugNameDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 药品的医保甲乙类标志，药品编码必填
        /// </summary>
        public int GetYBApply(string strDrugCode, ref char chYBApply)
        {
            // chYBApply is output only, so it is not checked.
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            return m_clsDAO.GetYBApply(strDrugCode, ref chYBApply);
        }
    }
}
