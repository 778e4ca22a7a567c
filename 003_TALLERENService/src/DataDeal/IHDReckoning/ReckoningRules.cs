/*
 * Validates reckoning-group requests with CheckRequired and then calls the matching ReckoningDAO
 * method, returning its count. The group search requires the employee number and the target
 * object. Both doctor lists require the list, and the member list also requires the group code.
 * The log requires the patient ID and the group code.
 */
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDReckoning
{
    /// <summary>
    /// ReckoningRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ReckoningRules : RulesBase<ReckoningDAO, ReckoningValidate>
    {
        public ReckoningRules(ReckoningDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 员工所在的医保分组，工号必填
        /// </summary>
        public int SearchReckoningGroup(string strEmpNo, string strUserName, ref IHDRecockoningUser clsUser)
        {
            // strUserName is not checked; null means the DAO skips the user-name match.
            m_clsValidate.CheckRequired(strEmpNo, "strEmpNo");
            m_clsValidate.CheckRequired(clsUser, "ihdRecoroinUser");
            return m_clsDAO.SearchReckoningGroup(strEmpNo, strUserName, ref clsUser);
        }

        /// <summary>
        /// 医保分组
        /// </summary>
        public int GetReckoningGroupDoctor(ref List<IHDDict> listDoctor)
        {
            m_clsValidate.CheckRequired(listDoctor, "listDoctor");
            return m_clsDAO.GetReckoningGroupDoctor(ref listDoctor);
        }

        /// <summary>
        /// 医保分组的成员医生，分组代码必填
        /// </summary>
        public int GetReckoningMemberDoctor(string strGroupCode, ref List<IHDDict> listDoctor)
        {
            m_clsValidate.CheckRequired(strGroupCode, "strGroupCode");
            m_clsValidate.CheckRequired(listDoctor, "listDoctor");
            return m_clsDAO.GetReckoningMemberDoctor(strGroupCode, ref listDoctor);
        }

        /// <summary>
        /// 记医保分组操作日志：病人ID与分组代码必填
        /// </summary>
        public int SaveRockoningLog(string strPatientID, int nVisitID, string strOperator, string strWardCode, string strGroupCode, string strEmpNo, string strDoctorInCharge)
        {
            // Only the patient ID and group code are checked. Operator, ward, employee and doctor
            // in charge reach the insert unchecked.
            m_clsValidate.CheckRequired(strPatientID, "strPatientId");
            m_clsValidate.CheckRequired(strGroupCode, "strGroupCode");
            return m_clsDAO.SaveRockoningLog(strPatientID, nVisitID, strOperator, strWardCode, strGroupCode, strEmpNo, strDoctorInCharge);
        }
    }
}
