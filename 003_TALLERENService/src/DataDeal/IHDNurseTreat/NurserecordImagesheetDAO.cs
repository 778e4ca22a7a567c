/*
 * Saves and removes page-layout rows in nurserecord_imagesheet. Each row places one nurse-record
 * line for a patient visit by page number, line number, record type and starting page and line.
 * Removal is condition-based: AppendConditions adds an AND clause for each set field of the query,
 * and SetConditions binds the same fields. The two helpers must therefore be applied to the same
 * query object and kept in step. Saving is a plain insert.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NurserecordImagesheetDAO：数据访问
    /// </summary>
    public class NurserecordImagesheetDAO : DAOBase
    {
        /// <summary>
        /// The session is handed to DAOBase, whose Sql and Execute helpers the methods below use.
        /// </summary>
        public NurserecordImagesheetDAO(ISession session) : base(session) { }

        /// <summary>
        /// 护理记录页面排布的一行
        /// </summary>
        internal static IHDNurseRecordImageSheet ReadNurseRecordImageSheet(IDictionary clsRow)
        {
            // nurse_record_type is read with ReadEnum into IHDEnumNurseRecordType. serial_no is
            // read as an int here, where the sheet DAO reads its serial_no as a long.
            return new IHDNurseRecordImageSheet
            {
                strPatientId = ReadString(clsRow, "patient_id"),
                nVisitId = ReadInt(clsRow, "visit_id"),
                nLineNo = ReadInt(clsRow, "line_no"),
                nPageNo = ReadInt(clsRow, "page_no"),
                eNurseRecordType = ReadEnum<IHDEnumNurseRecordType>(clsRow, "nurse_record_type"),
                dtDate = ReadDateTime(clsRow, "date"),
                nSerialNo = ReadInt(clsRow, "serial_no"),
                nStartPageNo = ReadInt(clsRow, "start_page_no"),
                nStartLineNo = ReadInt(clsRow, "start_line_no"),
                strDescription = ReadString(clsRow, "description")
            };
        }

        /// <summary>
        /// 删护理记录页面排布：给了的病人、住院次、记录类型、起始页、日期与页号表作条件
        /// </summary>
        public int DeleteNurseImageSheet(IHDNurseRecordImageSheetQry clsNurseRecordImageSheetQry)
        {
            // If every query field is null and lstPageNo is null or empty, no condition is added
            // and the DELETE removes every row in the table. Setting fields such as strPatientId
            // and nVisitId narrows it.
            StringBuilder sb = new StringBuilder("DELETE FROM nurserecord_imagesheet WHERE 1 = 1");
            AppendConditions(sb, clsNurseRecordImageSheetQry);
            ISQLQuery clsQuery = Sql(sb.ToString());
            // Parameters are bound after Sql has built the query from the finished text, since
            // they can only be set on a query that already contains their placeholders.
            SetConditions(clsQuery, clsNurseRecordImageSheetQry);
            // Returns the number of rows removed.
            return Execute(clsQuery);
        }

        /// <summary>
        /// 条件：给了的病人、住院次、记录类型、起始页、日期与页号表
        /// </summary>
        internal static void AppendConditions(StringBuilder sb, IHDNurseRecordImageSheetQry clsNurseRecordImageSheetQry)
        {
            // Each set field adds one equality. For example, with strPatientId and nVisitId set
            // the text becomes WHERE 1 = 1 AND patient_id = :patient_id AND visit_id = :visit_id.
            if (clsNurseRecordImageSheetQry.strPatientId != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (clsNurseRecordImageSheetQry.nVisitId != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsNurseRecordImageSheetQry.eNurseRecordType != null)
            {
                sb.Append(" AND nurse_record_type = :nurse_record_type");
            }
            if (clsNurseRecordImageSheetQry.nStartPageNo != null)
            {
                sb.Append(" AND start_page_no = :start_page_no");
            }
            if (clsNurseRecordImageSheetQry.dtDate != null)
            {
                sb.Append(" AND date = :date");
            }
            // The Count > 0 guard skips an empty list, which would otherwise give the SQL IN ().
            // An empty list therefore means no page filter, not "no pages".
            if (clsNurseRecordImageSheetQry.lstPageNo != null && clsNurseRecordImageSheetQry.lstPageNo.Count > 0)
            {
                sb.Append(" AND page_no IN (:page_nos)");
            }
        }

        /// <summary>
        /// 条件的参数值
        /// </summary>
        internal static void SetConditions(ISQLQuery clsQuery, IHDNurseRecordImageSheetQry clsNurseRecordImageSheetQry)
        {
            // Same tests in the same order as AppendConditions, so each placeholder added there is
            // bound here and none is bound for a clause that was left out.
            if (clsNurseRecordImageSheetQry.strPatientId != null)
            {
                clsQuery.SetParam("patient_id", clsNurseRecordImageSheetQry.strPatientId);
            }
            if (clsNurseRecordImageSheetQry.nVisitId != null)
            {
                clsQuery.SetParam("visit_id", clsNurseRecordImageSheetQry.nVisitId);
            }
            if (clsNurseRecordImageSheetQry.eNurseRecordType != null)
            {
                clsQuery.SetParam("nurse_record_type", clsNurseRecordImageSheetQry.eNurseRecordType);
            }
            if (clsNurseRecordImageSheetQry.nStartPageNo != null)
            {
                clsQuery.SetParam("start_page_no", clsNurseRecordImageSheetQry.nStartPageNo);
            }
            if (clsNurseRecordImageSheetQry.dtDate != null)
            {
                clsQuery.SetParam("date", clsNurseRecordImageSheetQry.dtDate);
            }
            if (clsNurseRecordImageSheetQry.lstPageNo != null && clsNurseRecordImageSheetQry.lstPageNo.Count > 0)
            {
                // SetParameterList expands :page_nos into one bound value per element: pages [3,
                // 4] give page_no IN with the two values 3 and 4.
                clsQuery.SetParameterList("page_nos", clsNurseRecordImageSheetQry.lstPageNo);
            }
        }

        /// <summary>
        /// 记一行护理记录页面排布
        /// </summary>
        public int SaveNurseRecordImageSheet(IHDNurseRecordImageSheet clsNurseRecordImageSheet)
        {
            // Nothing is deleted first, so saving the same line twice adds a second row; earlier
            // rows are cleared through DeleteNurseImageSheet. All ten columns are bound from the
            // object as given, with no checks in this class.
            return Execute(Sql("INSERT INTO nurserecord_imagesheet (patient_id, visit_id, line_no, page_no, nurse_record_type, date, serial_no, start_page_no, start_line_no, description)"
                + " VALUES (:patient_id, :visit_id, :line_no, :page_no, :nurse_record_type, :date, :serial_no, :start_page_no, :start_line_no, :description)")
                .SetParam("patient_id", clsNurseRecordImageSheet.strPatientId).SetParam("visit_id", clsNurseRecordImageSheet.nVisitId).SetParam("line_no", clsNurseRecordImageSheet.nLineNo).SetParam("page_no", clsNurseRecordImageSheet.nPageNo)
                .SetParam("nurse_record_type", clsNurseRecordImageSheet.eNurseRecordType).SetParam("date", clsNurseRecordImageSheet.dtDate).SetParam("serial_no", clsNurseRecordImageSheet.nSerialNo).SetParam("start_page_no", clsNurseRecordImageSheet.nStartPageNo)
                .SetParam("start_line_no", clsNurseRecordImageSheet.nStartLineNo).SetParam("description", clsNurseRecordImageSheet.strDescription));
        }
    }
}
