/*
 * Checks the drug code and the combined spec-plus-firm string, then hands the lookup to
 * IHDDosageInfoListDAO. The three ref outputs are not checked.
 */
using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDosageInfoListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDDosageInfoListRules : RulesBase<IHDDosageInfoListDAO, IHDDosageInfoListValidate>
    {
        public IHDDosageInfoListRules(IHDDosageInfoListDAO clsDAO) : base(clsDAO) { }

        public IHDDosageInfoListRules(ISession session) : this(new IHDDosageInfoListDAO(session)) { }

        /// <summary>
        /// 药品单位与剂量，药品代码、规格厂家必填
        /// </summary>
        public int GetDrugDictByDrugCodeAndFirmID(string strDrugCode, string strDrugSpecAndFirmID, ref string strUnits,
            ref string strDoseUnits, ref double? dDosePerUnits)
        {
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            // The spec must lead the string, since the DAO matches dictionary specs as its prefix.
            m_clsValidate.CheckRequired(strDrugSpecAndFirmID, "strDrugSpecAndFirmID");
            return m_clsDAO.GetDrugDictByDrugCodeAndFirmID(strDrugCode, strDrugSpecAndFirmID, ref strUnits, ref strDoseUnits, ref dDosePerUnits);
        }
    }
}
