/*
 * Validates a summary record before NormalNurserecordSummaryDAO replaces that visit's row, and
 * returns the DAO's count.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NormalNurserecordSummaryRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class NormalNurserecordSummaryRules : RulesBase<NormalNurserecordSummaryDAO, NormalNurserecordSummaryValidate>
    {
        public NormalNurserecordSummaryRules(NormalNurserecordSummaryDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 保存一般护理记录首页（每次住院一份），病人ID与住院次必填
        /// </summary>
        public int InsertNormalNurseRecordSummary(IHDNormalNurseRecord clsNormalNurseRecord)
        {
            m_clsValidate.CheckRequired(clsNormalNurseRecord, "clsNormalNurseRecord");
            // Both key fields are checked because the DAO's delete and insert both use the patient
            // id and visit number; no other field of the record is checked.
            m_clsValidate.CheckRequired(clsNormalNurseRecord.strPatientId, "clsNormalNurseRecord.strPatientId");
            m_clsValidate.CheckRequired(clsNormalNurseRecord.nVisitId, "clsNormalNurseRecord.nVisitId");
            return m_clsDAO.InsertNormalNurseRecordSummary(clsNormalNurseRecord);
        }
    }
}
