/*
 * Requires the dictionary name through CheckRequired, then lets the DAO look up its outer code
 * length. The ref length keeps the caller's value unless a length is found.
 */
namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// OuterCodingConfigRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OuterCodingConfigRules : RulesBase<OuterCodingConfigDAO, OuterCodingConfigValidate>
    {
        public OuterCodingConfigRules(OuterCodingConfigDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 字典表的外码长度，表名必填
        /// </summary>
        public int GetLengthByDictName(string strDictName, ref int nOuterCodeLength)
        {
            m_clsValidate.CheckRequired(strDictName, "strDictName");
            return m_clsDAO.GetLengthByDictName(strDictName, ref nOuterCodeLength);
        }
    }
}
