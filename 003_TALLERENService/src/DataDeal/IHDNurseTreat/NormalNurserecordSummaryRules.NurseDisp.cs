using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class NormalNurserecordSummaryRules
    {
        /// <summary>
        /// 保存一般护理记录首页（每次住院一份），病人ID与住院次必填
        /// </summary>
        public int InsertNormalNurseRecordSummary(IHDNormalNurseRecord clsNormalNurseRecord)
        {
            m_clsValidate.CheckRequired(clsNormalNurseRecord, "clsNormalNurseRecord");
            m_clsValidate.CheckRequired(clsNormalNurseRecord.strPatientId, "clsNormalNurseRecord.strPatientId");
            m_clsValidate.CheckRequired(clsNormalNurseRecord.nVisitId, "clsNormalNurseRecord.nVisitId");
            return m_clsDAO.InsertNormalNurseRecordSummary(clsNormalNurseRecord);
        }
    }
}
