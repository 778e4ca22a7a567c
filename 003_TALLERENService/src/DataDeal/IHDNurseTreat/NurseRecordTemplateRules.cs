/*
 * Validating front for NurseRecordTemplateDAO. Save and list check their arguments first, while
 * delete and new-number calls go straight through. Each result is the DAO's result unchanged.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NurseRecordTemplateRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class NurseRecordTemplateRules : RulesBase<NurseRecordTemplateDAO, NurseRecordTemplateValidate>
    {
        public NurseRecordTemplateRules(NurseRecordTemplateDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 按序号删护理记录模板
        /// </summary>
        public int DeleteNurseRecordTemplate(long lSeiralNo)
        {
            // No check here: the DAO deletes by seiral_no and returns 0 when nothing matches.
            return m_clsDAO.DeleteNurseRecordTemplate(lSeiralNo);
        }

        /// <summary>
        /// 取护理记录模板的新序号
        /// </summary>
        public int FetchNurseRecordTemplateSerialNo(ref long lSerialId)
        {
            return m_clsDAO.FetchNurseRecordTemplateSerialNo(ref lSerialId);
        }

        /// <summary>
        /// 保存护理记录模板（同序号的旧行换掉），lSeiralNo必填
        /// </summary>
        public int InsertNurseRecordTemplate(IHDNurseRecordTemplate clsNurseRecordTemplate)
        {
            m_clsValidate.CheckRequired(clsNurseRecordTemplate, "clsNurseRecordTemplate");
            // Only the object and its serial number are required; name, department and share level
            // are not checked here.
            m_clsValidate.CheckRequired(clsNurseRecordTemplate.lSeiralNo, "clsNurseRecordTemplate.lSeiralNo");
            return m_clsDAO.InsertNurseRecordTemplate(clsNurseRecordTemplate);
        }

        /// <summary>
        /// 科室在某共享级别下的护理记录模板
        /// </summary>
        public int GetNurseRecordTemplateList(string strDeptCode, int nShareLevel, ref IHDNurseRecordTemplateList clsList)
        {
            // strDeptCode is not checked because the DAO treats null as "any department".
            // nShareLevel is an int and always holds a value.
            m_clsValidate.CheckRequired(clsList, "clsList");
            return m_clsDAO.GetNurseRecordTemplateList(strDeptCode, nShareLevel, ref clsList);
        }
    }
}
