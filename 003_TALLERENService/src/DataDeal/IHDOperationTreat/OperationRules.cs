/*
 * Wraps OperationDAO for patient operations. The delete and insert calls run CheckRequired on the
 * object, then on the patient ID, then on the visit ID, before delegating. The list call checks
 * the patient ID and the list. FetchNewOperationNo is passed straight through without checks. Each
 * method returns the DAO's int unchanged.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OperationRules : RulesBase<OperationDAO, OperationValidate>
    {
        public OperationRules(OperationDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 删除病人就诊的手术（给了手术序号时只删那一条），病人ID、就诊ID必填
        /// </summary>
        public int DeletePatOperInfo(IHDPatOperationInfo clsPatOperInfo)
        {
            // The object is checked first, then its strPatientID and nVisitID members. All checks
            // run before any database call is made.
            m_clsValidate.CheckRequired(clsPatOperInfo, "clsPatOperInfo");
            m_clsValidate.CheckRequired(clsPatOperInfo.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsPatOperInfo.nVisitID, "nVisitID");
            return m_clsDAO.DeletePatOperInfo(clsPatOperInfo);
        }

        /// <summary>
        /// 插入病人手术，病人ID、就诊ID必填
        /// </summary>
        public int InsertPatOperInfo(IHDPatOperationInfo clsPatOperInfo)
        {
            m_clsValidate.CheckRequired(clsPatOperInfo, "clsPatOperInfo");
            m_clsValidate.CheckRequired(clsPatOperInfo.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsPatOperInfo.nVisitID, "nVisitID");
            return m_clsDAO.InsertPatOperInfo(clsPatOperInfo);
        }

        /// <summary>
        /// 新的手术号
        /// </summary>
        public int FetchNewOperationNo(ref string strSerialNo)
        {
            // No validation happens here. strSerialNo is filled by the DAO through the ref, and
            // the DAO's int is returned as is.
            return m_clsDAO.FetchNewOperationNo(ref strSerialNo);
        }

        /// <summary>
        /// 在会话上建手术规则（带默认校验）
        /// </summary>
        public OperationRules(ISession session) : this(new OperationDAO(session)) { }

        /// <summary>
        /// 一次住院的手术，病人ID必填
        /// </summary>
        public int GetPatOperInfo(string strPatientID, int nVisitID, ref IHDPatOperationInfoList clsList)
        {
            // nVisitID is a plain int here and is not checked. Only the patient ID and the output
            // list go through CheckRequired.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsList, "lstPatOperationInfo");
            return m_clsDAO.GetPatOperInfo(strPatientID, nVisitID, ref clsList);
        }
    }
}
