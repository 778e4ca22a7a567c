/*
 * Validates a file-index query, the patient ID inside it and the target list, then hands the call
 * to MrFileIndexInfoListDAO and returns its count.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrFileIndexInfoListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class MrFileIndexInfoListRule : RulesBase<MrFileIndexInfoListDAO, MrFileIndexInfoListValidate>, IMrFileIndexInfoListRule
    {
        public MrFileIndexInfoListRule(MrFileIndexInfoListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病历文件目录（按病人、就诊、文件号），带存储介质；病人ID必填，返回条数
        /// </summary>
        public int GetMrFileIndexInfo(IHDMrFileIndexQry clsMrFileIndexQry, ref IHDDBMrFileIndexList clsListDBMrFileIndex)
        {
            // The query object is checked before its patient ID is read.
            m_clsValidate.CheckRequired(clsMrFileIndexQry, "clsMrFileIndexQry");
            // Visit and file number are left unchecked because the DAO treats both as optional
            // filters.
            m_clsValidate.CheckRequired(clsMrFileIndexQry.strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsListDBMrFileIndex, "clsListDBMrFileIndex");
            return m_clsDAO.GetMrFileIndexInfo(clsMrFileIndexQry, ref clsListDBMrFileIndex);
        }
    }
}
