/*
 * Checks that the query and its patient ID are given, then returns the DAO's summary lookup for
 * that patient and visit.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNormalNurseRecordRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDNormalNurseRecordRules : RulesBase<IHDNormalNurseRecordDAO, IHDNormalNurseRecordValidate>
    {
        /// <summary>
        /// The DAO is stored by RulesBase as m_clsDAO.
        /// </summary>
        public IHDNormalNurseRecordRules(IHDNormalNurseRecordDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病人本次住院的一般护理记录首页，病人ID必填
        /// </summary>
        public int GetNormalNurseRecord(IHDNormalNurseRecordSheetQry clsQry, ref IHDNormalNurseRecord clsNormalNurseRecord)
        {
            // The query is checked before the next line reads its strPatientID. nVisitId and the
            // ref record are not checked.
            m_clsValidate.CheckRequired(clsQry, "clsQry");
            m_clsValidate.CheckRequired(clsQry.strPatientID, "clsQry.strPatientID");
            return m_clsDAO.GetNormalNurseRecord(clsQry, ref clsNormalNurseRecord);
        }
    }
}
