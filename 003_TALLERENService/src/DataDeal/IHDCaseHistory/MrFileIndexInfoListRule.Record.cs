using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 病历文件目录规则接口
    /// </summary>
    public partial interface IMrFileIndexInfoListRule
    {
        int GetMrFileIndexInfo(IHDMrFileIndexQry clsMrFileIndexQry, ref IHDDBMrFileIndexList clsListDBMrFileIndex);
    }

    public partial class MrFileIndexInfoListRule : IMrFileIndexInfoListRule
    {
        /// <summary>
        /// 病历文件目录（按病人、就诊、文件号），带存储介质；病人ID必填，返回条数
        /// </summary>
        public int GetMrFileIndexInfo(IHDMrFileIndexQry clsMrFileIndexQry, ref IHDDBMrFileIndexList clsListDBMrFileIndex)
        {
            m_clsValidate.CheckRequired(clsMrFileIndexQry, "clsMrFileIndexQry");
            m_clsValidate.CheckRequired(clsMrFileIndexQry.strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsListDBMrFileIndex, "clsListDBMrFileIndex");
            return m_clsDAO.GetMrFileIndexInfo(clsMrFileIndexQry, ref clsListDBMrFileIndex);
        }
    }
}
