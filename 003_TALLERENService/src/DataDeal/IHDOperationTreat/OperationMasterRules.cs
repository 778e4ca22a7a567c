/*
 * Puts validation in front of OperationMasterDAO and then delegates. It checks the id list and the
 * output list, or the patient id. The date range and the visit number are never checked.
 */
using System;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OperationMasterRules : RulesBase<OperationMasterDAO, OperationMasterValidate>
    {
        public OperationMasterRules(OperationMasterDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public OperationMasterRules(ISession session) : this(new OperationMasterDAO(session)) { }

        /// <summary>
        /// 给定手术中已执行者的状态，放入 clsList，返回找到的个数
        /// </summary>
        public int GetOperationResultStatusList(IHDOperationOperIdInfoList clsListOperId, ref IHDOperationResultStatusInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsListOperId, "clsListOperationOperId");
            // The output list is required because the DAO clears it and appends to it.
            m_clsValidate.CheckRequired(clsList, "clsListOperationResultStatusInfo");
            return m_clsDAO.GetOperationResultStatusList(clsListOperId, ref clsList);
        }

        /// <summary>
        /// 一次住院在日期范围内最早的手术开始时间（病人ID必填），查到时返回 1
        /// </summary>
        public int GetOperationMasterDate(string strPatientID, int nVisitID, DateTime dtStartDate, DateTime dtEndDate, ref DateTime dtStartDateTime)
        {
            // Nothing checks that dtStartDate is before dtEndDate. A reversed range matches no
            // row, so the result is 0.
            m_clsValidate.CheckRequired(strPatientID, "strPatientId");
            return m_clsDAO.GetOperationMasterDate(strPatientID, nVisitID, dtStartDate, dtEndDate, ref dtStartDateTime);
        }

        /// <summary>
        /// 一次住院的下一个空闲手术号（病人ID必填）
        /// </summary>
        public int GetMaxOperId(string strPatientID, int nVisitID, ref int nOperID)
        {
            // Only the patient id is checked; nVisitID is passed on as given.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.GetMaxOperId(strPatientID, nVisitID, ref nOperID);
        }
    }
}
