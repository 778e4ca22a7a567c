/*
 * Checks the drug code and then the result object before DrugInfoDAO fills that object in place.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DrugInfoRules : RulesBase<DrugInfoDAO, DrugInfoValidate>
    {
        public DrugInfoRules(DrugInfoDAO clsDAO) : base(clsDAO) { }

        public DrugInfoRules(ISession session) : this(new DrugInfoDAO(session)) { }

        /// <summary>
        /// 药品说明信息，药品代码与结果对象必填
        /// </summary>
        public int GetDrugInfo(string strDrugCode, ref IHDDrugInfo clsDrugInfo)
        {
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            // The object must already exist because the DAO writes into it rather than creating
            // one.
            m_clsValidate.CheckRequired(clsDrugInfo, "clsDrugInfo");
            return m_clsDAO.GetDrugInfo(strDrugCode, ref clsDrugInfo);
        }
    }
}
