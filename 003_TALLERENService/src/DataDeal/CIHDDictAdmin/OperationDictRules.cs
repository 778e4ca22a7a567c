/*
 * Validates the one lookup key of each operation dictionary query, then passes it with the ref
 * output string to OperationDictDAO and returns the DAO's result unchanged. Name to code, code to
 * scale and name to scale are three separate lookups, and no method here chains them.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OperationDictRules : RulesBase<OperationDictDAO, OperationDictValidate>
    {
        /// <summary>
        /// Takes the DAO from the caller; m_clsDAO and m_clsValidate used below are inherited from
        /// RulesBase.
        /// </summary>
        public OperationDictRules(OperationDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 手术名称对应的手术编码，名称必填
        /// </summary>
        public int GetOpCodeByOpName(string strOperationName, ref string strOperationCode)
        {
            // The check comes before the DAO call, so the key is validated before any database
            // work.
            m_clsValidate.CheckRequired(strOperationName, "strOperationName");
            return m_clsDAO.GetOpCodeByOpName(strOperationName, ref strOperationCode);
        }

        /// <summary>
        /// 手术编码对应的手术等级，编码必填
        /// </summary>
        public int GetOpScaleByOpCode(string strOperationCode, ref string strOperationScale)
        {
            m_clsValidate.CheckRequired(strOperationCode, "strOperationCode");
            return m_clsDAO.GetOpScaleByOpCode(strOperationCode, ref strOperationScale);
        }

        /// <summary>
        /// 手术名称对应的手术等级，名称必填
        /// </summary>
        public int GetOperationScaleByName(string strOperationName, ref string strOperationScale)
        {
            m_clsValidate.CheckRequired(strOperationName, "strOperationName");
            return m_clsDAO.GetOperationScaleByName(strOperationName, ref strOperationScale);
        }
    }
}
