/*
 * Passes the config lookup straight to IHDDictConfigDAO. It guards the dictionary-table read by
 * checking the config and the three names that read needs.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDDictConfigRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDDictConfigRules : RulesBase<IHDDictConfigDAO, IHDDictConfigValidate>
    {
        public IHDDictConfigRules(IHDDictConfigDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 外部编码系统的字典配置
        /// </summary>
        public int GetCodeConfig(IHDEnumOuterCodingIndex eOuterCodingIndex, ref IHDCodeConfig clsCodeConfig)
        {
            // No argument is checked here; the enum index goes straight to the query.
            return m_clsDAO.GetCodeConfig(eOuterCodingIndex, ref clsCodeConfig);
        }

        /// <summary>
        /// 配置所指字典表的项目，配置及其表名、编码列、名称列必填
        /// </summary>
        public int GetDictInfoByTableName(ref IHDCodeConfig clsCodeConfig)
        {
            // The config is checked before its fields, and the three names are checked before the
            // DAO calls ToLower on them.
            m_clsValidate.CheckRequired(clsCodeConfig, "clsCodeConfig");
            m_clsValidate.CheckRequired(clsCodeConfig.strDictTableName, "strDictTableName");
            m_clsValidate.CheckRequired(clsCodeConfig.strOutCodeField, "strOutCodeField");
            m_clsValidate.CheckRequired(clsCodeConfig.strTextField, "strTextField");
            return m_clsDAO.GetDictInfoByTableName(ref clsCodeConfig);
        }
    }
}
