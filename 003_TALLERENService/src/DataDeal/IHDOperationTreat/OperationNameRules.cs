/*
 * Validates the patient id for the visit's first performed operation name. It also offers a helper
 * that returns just the operation name and its scale.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationNameRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OperationNameRules : RulesBase<OperationNameDAO, OperationNameValidate>
    {
        public OperationNameRules(OperationNameDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public OperationNameRules(ISession session) : this(new OperationNameDAO(session)) { }

        /// <summary>
        /// 一次住院的（第一个）手术操作信息（病人ID必填），返回查到的行数
        /// </summary>
        public int GetOperationInfo(string strPatientID, int nVisitID, ref IHDOperationNamePerformed clsOperationInfo)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientId");
            return m_clsDAO.GetOperationInfo(strPatientID, nVisitID, ref clsOperationInfo);
        }

        /// <summary>
        /// 一次住院的（第一个）手术名称及其手术规模（病人ID必填），返回查到的行数
        /// </summary>
        public int GetOperationAndScale(string strPatientID, int nVisitID, ref string strOperation, ref string strOperationScale)
        {
            // clsInfo starts as null and is replaced only when a row is found. Its fields are read
            // only in that case, so a null clsInfo is never dereferenced.
            IHDOperationNamePerformed clsInfo = null;
            // This goes through this class's own GetOperationInfo, so the patient id check applies
            // here as well.
            int nCount = GetOperationInfo(strPatientID, nVisitID, ref clsInfo);
            // With no row, strOperation and strOperationScale keep the values the caller passed
            // in.
            if (nCount > 0)
            {
                strOperation = clsInfo.strOperation;
                strOperationScale = clsInfo.strOperationScale;
            }
            return nCount;
        }
    }
}
