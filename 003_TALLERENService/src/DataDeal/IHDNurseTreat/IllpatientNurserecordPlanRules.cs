/*
 * Business layer for critical-patient nurse plan records. Each public method forwards to the
 * matching method of the DAO given to the constructor and returns that DAO's count unchanged.
 * Insert, search and update first run required-argument checks through the inherited validator
 * m_clsValidate. Delete and new-ID calls skip validation.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IllpatientNurserecordPlanRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IllpatientNurserecordPlanRules : RulesBase<IllpatientNurserecordPlanDAO, IllpatientNurserecordPlanValidate>
    {
        /// <summary>
        /// The DAO goes to the base constructor; the methods below reach it through m_clsDAO.
        /// </summary>
        public IllpatientNurserecordPlanRules(IllpatientNurserecordPlanDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 按序号删危重病人护理计划
        /// </summary>
        public int DeleteIllPatientNurseRecordPlan(long lSerialNo)
        {
            // No argument check here: any serial number, including one with no matching row, goes
            // straight to the DAO.
            return m_clsDAO.DeleteIllPatientNurseRecordPlan(lSerialNo);
        }

        /// <summary>
        /// 取危重病人护理计划的新序号
        /// </summary>
        public int FetchNewIllPatientNurseRecordPlanID(ref long lSerialID)
        {
            // lSerialID is passed by ref so the DAO can store the new number in the caller's
            // variable; the int result is whatever the DAO returns.
            return m_clsDAO.FetchNewIllPatientNurseRecordPlanID(ref lSerialID);
        }

        /// <summary>
        /// 保存危重病人护理计划（同序号的旧行换掉），lSerialNo、strPatientId必填
        /// </summary>
        public int InsertIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlan clsIllPatientNurseRecordPlan)
        {
            // The object itself is checked first because the next two checks read fields from it.
            m_clsValidate.CheckRequired(clsIllPatientNurseRecordPlan, "clsIllPatientNurseRecordPlan");
            m_clsValidate.CheckRequired(clsIllPatientNurseRecordPlan.lSerialNo, "clsIllPatientNurseRecordPlan.lSerialNo");
            m_clsValidate.CheckRequired(clsIllPatientNurseRecordPlan.strPatientId, "clsIllPatientNurseRecordPlan.strPatientId");
            return m_clsDAO.InsertIllPatientNurseRecordPlan(clsIllPatientNurseRecordPlan);
        }

        /// <summary>
        /// 查危重病人护理计划
        /// </summary>
        public int SearchIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlanQry clsQry, ref IHDIllPatientNurseRecordPlanList clsList)
        {
            // clsList must be non-null on entry, so callers create the list before searching.
            m_clsValidate.CheckRequired(clsQry, "clsQry");
            m_clsValidate.CheckRequired(clsList, "clsList");
            return m_clsDAO.SearchIllPatientNurseRecordPlan(clsQry, ref clsList);
        }

        /// <summary>
        /// 按序号改危重病人护理计划，序号必填
        /// </summary>
        public int UpdateIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlan clsIllPatientNurseRecordPlan)
        {
            m_clsValidate.CheckRequired(clsIllPatientNurseRecordPlan, "clsIllPatientNurseRecordPlan");
            // Only the object and its serial number are checked here, unlike insert, which also
            // requires the patient id.
            m_clsValidate.CheckRequired(clsIllPatientNurseRecordPlan.lSerialNo, "clsIllPatientNurseRecordPlan.lSerialNo");
            return m_clsDAO.UpdateIllPatientNurseRecordPlan(clsIllPatientNurseRecordPlan);
        }
    }
}
