/*
 * Fetches the normal nursing record summary for one patient and visit from
 * normal_nurserecord_summary. The first matching row is mapped by
 * NormalNurserecordSummaryDAO.ReadNormalNurseRecord into the ref argument.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNormalNurseRecordDAO：数据访问
    /// </summary>
    public class IHDNormalNurseRecordDAO : DAOBase
    {
        public IHDNormalNurseRecordDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人本次住院的一般护理记录首页，找到时换掉 clsNormalNurseRecord
        /// </summary>
        public int GetNormalNurseRecord(IHDNormalNurseRecordSheetQry clsNormalNurseRecordSheetQry, ref IHDNormalNurseRecord clsNormalNurseRecord)
        {
            IList<IDictionary> list = Select(Sql("SELECT * FROM normal_nurserecord_summary WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", clsNormalNurseRecordSheetQry.strPatientID).SetParam("visit_id", clsNormalNurseRecordSheetQry.nVisitId));
            // When nothing matches, the caller's object is left as it was passed in, so callers
            // should test the return value.
            if (list.Count > 0)
            {
                clsNormalNurseRecord = NormalNurserecordSummaryDAO.ReadNormalNurseRecord(list[0]);
            }
            // Returns the match count, which may exceed 1. The query has no ORDER BY, so which row
            // counts as first is up to the database.
            return list.Count;
        }
    }
}
