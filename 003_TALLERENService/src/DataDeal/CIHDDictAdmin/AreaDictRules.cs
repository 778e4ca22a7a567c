/*
 * Checks that an area code is given, then looks up its name through the DAO and returns the DAO's
 * count.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// AreaDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class AreaDictRules : RulesBase<AreaDictDAO, AreaDictValidate>
    {
        public AreaDictRules(AreaDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 地区编码对应的地区名称，编码必填
        /// </summary>
        public int GetAreaNameByCode(string strAreaCode, ref string strAreaName)
        {
            // The check runs before the query, so a missing code never reaches the DAO.
            m_clsValidate.CheckRequired(strAreaCode, "strAreaCode");
            return m_clsDAO.GetAreaNameByCode(strAreaCode, ref strAreaName);
        }
    }
}
