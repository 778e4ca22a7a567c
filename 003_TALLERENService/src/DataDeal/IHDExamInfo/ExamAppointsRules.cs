/*
 * Checks the required arguments of exam appointment calls, then hands each call to ExamAppointsDAO
 * and passes its integer result back unchanged. Each method runs its CheckRequired calls first and
 * the DAO call last. The class keeps no state of its own beyond the DAO and validator held by the
 * base class. Object arguments are checked before any of their fields are read. The two list
 * methods receive a ref list but pass it to the DAO as a plain argument, so the DAO gets the
 * caller's list object itself and cannot replace it with another.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamAppointsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ExamAppointsRules : RulesBase<ExamAppointsDAO, ExamAppointsValidate>
    {
        public ExamAppointsRules(ExamAppointsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 新增检查预约申请单，检查号必填
        /// </summary>
        public int InsertPatExamAppoints(IHDPatExamMaster clsPatExamMaster)
        {
            // The argument is checked before its strExamNo is read on the next line.
            m_clsValidate.CheckRequired(clsPatExamMaster, "clsPatExamMaster");
            m_clsValidate.CheckRequired(clsPatExamMaster.strExamNo, "clsPatExamMaster.strExamNo");
            return m_clsDAO.InsertPatExamAppoints(clsPatExamMaster);
        }

        /// <summary>
        /// 检查号的预约申请单，返回查到的行数
        /// </summary>
        public int GetAppointInfoByExamNo(string strExamNo, ref IHDPatExamOrder clsPatExamOrder)
        {
            m_clsValidate.CheckRequired(strExamNo, "strExamNo");
            // The argument is forwarded as ref, so any object the DAO assigns reaches the caller's
            // variable.
            return m_clsDAO.GetAppointInfoByExamNo(strExamNo, ref clsPatExamOrder);
        }

        /// <summary>
        /// 删除预约申请单
        /// </summary>
        public int DeletePatExamAppoint(string strExamNo)
        {
            m_clsValidate.CheckRequired(strExamNo, "strExamNo");
            return m_clsDAO.DeletePatExamAppoint(strExamNo);
        }

        /// <summary>
        /// 预约申请单是否存在（条数）
        /// </summary>
        public int ExistExamAppoint(string strExamNo)
        {
            m_clsValidate.CheckRequired(strExamNo, "strExamNo");
            return m_clsDAO.ExistExamAppoint(strExamNo);
        }

        /// <summary>
        /// 改预约申请单的状态
        /// </summary>
        public int UpdateExamAppointsStatus(string strExamNo, string strStatus)
        {
            m_clsValidate.CheckRequired(strExamNo, "strExamNo");
            // Both the exam number and the new status are required, and the status string goes to
            // the DAO as given, with no check of its value.
            m_clsValidate.CheckRequired(strStatus, "strStatus");
            return m_clsDAO.UpdateExamAppointsStatus(strExamNo, strStatus);
        }

        /// <summary>
        /// 各检查号的预约申请单状态
        /// </summary>
        public int GetExamAppointStatusList(IHDExamNoList clsListExamNo, ref IHDExamResultStatusInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsListExamNo, "clsListExamNo");
            // Only the list of exam numbers is checked. clsList goes to the DAO without ref, so
            // the DAO works on the caller's list object.
            return m_clsDAO.GetExamAppointStatusList(clsListExamNo, clsList);
        }

        /// <summary>
        /// 医生的检查消息，医生必填
        /// </summary>
        public int SearchDoctorMessageInfoList(IHDMessageQry clsQry, ref IHDMessageInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsIHDMessageQry");
            // strstrDoctorName is the only query field that is required; the other fields of
            // clsQry are passed on unchecked.
            m_clsValidate.CheckRequired(clsQry.strstrDoctorName, "clsIHDMessageQry.strstrDoctorName");
            return m_clsDAO.SearchDoctorMessageInfoList(clsQry, clsList);
        }
    }
}
