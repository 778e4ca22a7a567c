/*
 * Checks arguments for exam master calls and forwards each call to ExamMasterDAO, returning the
 * DAO's row count. Reading or writing a whole record requires the exam number, which is the DAO's
 * lookup and WHERE key. The status list call requires only the list, and an empty list is left to
 * the DAO, which returns 0 early.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ExamMasterRules : RulesBase<ExamMasterDAO, ExamMasterValidate>
    {
        public ExamMasterRules(ExamMasterDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 检查主记录，检查号必填
        /// </summary>
        public int GetPatExamMaster(string strExamNo, ref IHDPatExamMaster clsPatExamMaster)
        {
            m_clsValidate.CheckRequired(strExamNo, "strExamNo");
            // The argument is passed through as ref, so when the DAO creates a new record for a
            // null argument, the caller's variable receives it.
            return m_clsDAO.GetPatExamMaster(strExamNo, ref clsPatExamMaster);
        }

        /// <summary>
        /// 新增检查主记录
        /// </summary>
        public int InsertPatExamMaster(IHDPatExamMaster clsPatExamMaster)
        {
            m_clsValidate.CheckRequired(clsPatExamMaster, "clsPatExamMaster");
            m_clsValidate.CheckRequired(clsPatExamMaster.strExamNo, "clsPatExamMaster.strExamNo");
            return m_clsDAO.InsertPatExamMaster(clsPatExamMaster);
        }

        /// <summary>
        /// 改写检查主记录
        /// </summary>
        public int UpdatePatExamMaster(IHDPatExamMaster clsPatExamMaster)
        {
            m_clsValidate.CheckRequired(clsPatExamMaster, "clsPatExamMaster");
            m_clsValidate.CheckRequired(clsPatExamMaster.strExamNo, "clsPatExamMaster.strExamNo");
            // The UPDATE matches on exam_no and overwrites all the other columns, so the object
            // must be complete, not just carry the changed fields.
            return m_clsDAO.UpdatePatExamMaster(clsPatExamMaster);
        }

        /// <summary>
        /// 改检查状态，返回改动的行数
        /// </summary>
        public int UpdateExamOrderStatusByExamNo(string strExamNo, IHDEnumResultStatus eResultStatus)
        {
            m_clsValidate.CheckRequired(strExamNo, "strExamNo");
            // The enum value is not checked and is written as given.
            return m_clsDAO.UpdateExamOrderStatusByExamNo(strExamNo, eResultStatus);
        }

        /// <summary>
        /// 各检查号的检查状态
        /// </summary>
        public int GetExamResultStatusList(IHDExamNoList clsListExamNo, ref IHDExamResultStatusInfoList clsListExamResultStatusInfo)
        {
            m_clsValidate.CheckRequired(clsListExamNo, "clsListExamNo");
            // The list is passed without ref, so results go into the caller's existing object; the
            // result list itself is not checked.
            return m_clsDAO.GetExamResultStatusList(clsListExamNo, clsListExamResultStatusInfo);
        }
    }
}
