/*
 * Forwards deletes and saves of nurse-record image sheet rows to NurserecordImagesheetDAO after
 * null checks from the inherited validator. It returns whatever count the DAO gives back and does
 * nothing else to the data.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NurserecordImagesheetRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class NurserecordImagesheetRules : RulesBase<NurserecordImagesheetDAO, NurserecordImagesheetValidate>
    {
        public NurserecordImagesheetRules(NurserecordImagesheetDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 删护理记录页面排布
        /// </summary>
        public int DeleteNurseImageSheet(IHDNurseRecordImageSheetQry clsQry)
        {
            m_clsValidate.CheckRequired(clsQry, "clsQry");
            return m_clsDAO.DeleteNurseImageSheet(clsQry);
        }

        /// <summary>
        /// 记一行护理记录页面排布，病人ID必填
        /// </summary>
        public int SaveNurseRecordImageSheet(IHDNurseRecordImageSheet clsNurseRecordImageSheet)
        {
            m_clsValidate.CheckRequired(clsNurseRecordImageSheet, "clsNurseRecordImageSheet");
            // A save that has a record but no patient id stops here, before the DAO is reached.
            m_clsValidate.CheckRequired(clsNurseRecordImageSheet.strPatientId, "clsNurseRecordImageSheet.strPatientId");
            return m_clsDAO.SaveNurseRecordImageSheet(clsNurseRecordImageSheet);
        }
    }
}
