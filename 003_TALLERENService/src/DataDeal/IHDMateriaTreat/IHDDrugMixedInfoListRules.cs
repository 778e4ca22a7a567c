/*
 * Requires the query, its drug code and the result list, then calls IHDDrugMixedInfoListDAO, whose
 * SQL always binds strDrugCode.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugMixedInfoListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDDrugMixedInfoListRules : RulesBase<IHDDrugMixedInfoListDAO, IHDDrugMixedInfoListValidate>
    {
        public IHDDrugMixedInfoListRules(IHDDrugMixedInfoListDAO clsDAO) : base(clsDAO) { }

        public IHDDrugMixedInfoListRules(ISession session) : this(new IHDDrugMixedInfoListDAO(session)) { }

        /// <summary>
        /// 药品综合信息，药品代码与列表必填
        /// </summary>
        public int GetDrugMixedInfo(IHDDrugInfoQry clsQry, ref IHDDrugMixedInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsDrugInfoQry");
            // The DAO's WHERE clause always compares s.drug_code to this value, so the code is
            // checked here; the storage stays optional.
            m_clsValidate.CheckRequired(clsQry.strDrugCode, "clsDrugInfoQry.strDrugCode");
            m_clsValidate.CheckRequired(clsList, "clsListDrugMixedInfo");
            return m_clsDAO.GetDrugMixedInfo(clsQry, ref clsList);
        }
    }
}
