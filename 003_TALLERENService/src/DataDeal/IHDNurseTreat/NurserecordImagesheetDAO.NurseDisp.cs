using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class NurserecordImagesheetDAO
    {
        /// <summary>
        /// 护理记录页面排布的一行
        /// </summary>
        internal static IHDNurseRecordImageSheet ReadNurseRecordImageSheet(IDictionary r)
        {
            return new IHDNurseRecordImageSheet
            {
                strPatientId = S(r, "patient_id"),
                nVisitId = N(r, "visit_id"),
                nLineNo = N(r, "line_no"),
                nPageNo = N(r, "page_no"),
                eNurseRecordType = E<IHDEnumNurseRecordType>(r, "nurse_record_type"),
                dtDate = DT(r, "date"),
                nSerialNo = N(r, "serial_no"),
                nStartPageNo = N(r, "start_page_no"),
                nStartLineNo = N(r, "start_line_no"),
                strDescription = S(r, "description")
            };
        }

        /// <summary>
        /// 删护理记录页面排布：给了的病人、住院次、记录类型、起始页、日期与页号表作条件
        /// </summary>
        public int DeleteNurseImageSheet(IHDNurseRecordImageSheetQry q)
        {
            StringBuilder sb = new StringBuilder("DELETE FROM nurserecord_imagesheet WHERE 1 = 1");
            AppendConditions(sb, q);
            ISQLQuery s = Sql(sb.ToString());
            SetConditions(s, q);
            return Execute(s);
        }

        /// <summary>
        /// 条件：给了的病人、住院次、记录类型、起始页、日期与页号表
        /// </summary>
        internal static void AppendConditions(StringBuilder sb, IHDNurseRecordImageSheetQry q)
        {
            if (q.strPatientId != null) sb.Append(" AND patient_id = :patient_id");
            if (q.nVisitId != null) sb.Append(" AND visit_id = :visit_id");
            if (q.eNurseRecordType != null) sb.Append(" AND nurse_record_type = :nurse_record_type");
            if (q.nStartPageNo != null) sb.Append(" AND start_page_no = :start_page_no");
            if (q.dtDate != null) sb.Append(" AND date = :date");
            if (q.lstPageNo != null && q.lstPageNo.Count > 0) sb.Append(" AND page_no IN (:page_nos)");
        }

        /// <summary>
        /// 条件的参数值
        /// </summary>
        internal static void SetConditions(ISQLQuery s, IHDNurseRecordImageSheetQry q)
        {
            if (q.strPatientId != null) s.P("patient_id", q.strPatientId);
            if (q.nVisitId != null) s.P("visit_id", q.nVisitId);
            if (q.eNurseRecordType != null) s.P("nurse_record_type", q.eNurseRecordType);
            if (q.nStartPageNo != null) s.P("start_page_no", q.nStartPageNo);
            if (q.dtDate != null) s.P("date", q.dtDate);
            if (q.lstPageNo != null && q.lstPageNo.Count > 0) s.SetParameterList("page_nos", q.lstPageNo);
        }

        /// <summary>
        /// 记一行护理记录页面排布
        /// </summary>
        public int SaveNurseRecordImageSheet(IHDNurseRecordImageSheet c)
        {
            return Execute(Sql("INSERT INTO nurserecord_imagesheet (patient_id, visit_id, line_no, page_no, nurse_record_type, date, serial_no, start_page_no, start_line_no, description)"
                + " VALUES (:patient_id, :visit_id, :line_no, :page_no, :nurse_record_type, :date, :serial_no, :start_page_no, :start_line_no, :description)")
                .P("patient_id", c.strPatientId).P("visit_id", c.nVisitId).P("line_no", c.nLineNo).P("page_no", c.nPageNo)
                .P("nurse_record_type", c.eNurseRecordType).P("date", c.dtDate).P("serial_no", c.nSerialNo).P("start_page_no", c.nStartPageNo)
                .P("start_line_no", c.nStartLineNo).P("description", c.strDescription));
        }
    }
}
