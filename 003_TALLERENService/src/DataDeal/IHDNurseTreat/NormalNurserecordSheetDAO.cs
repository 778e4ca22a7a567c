/*
 * Reads and writes rows of the normal_nurserecord_sheet table through the NHibernate session given
 * to the constructor, using the inherited Sql, Execute, NextVal and Fill helpers. Saving is a
 * replace keyed on serial_no, a number that FetchNewNormalNurseSheetID draws from a database
 * sequence, and deleting uses the same key. The search builds its WHERE clause from whichever
 * query fields are set and then binds the same set of parameters. Each result row is mapped to an
 * IHDNormalNurseRecordSheet by ReadNormalNurseRecordSheet. NormalNurserecordSheetRules calls these
 * methods after checking its arguments.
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
    /// NormalNurserecordSheetDAO：数据访问
    /// </summary>
    public class NormalNurserecordSheetDAO : DAOBase
    {
        /// <summary>
        /// The session is handed to DAOBase, whose helpers every method here uses to run its SQL.
        /// </summary>
        public NormalNurserecordSheetDAO(ISession session) : base(session) { }

        /// <summary>
        /// 一般护理记录的一行
        /// </summary>
        internal static IHDNormalNurseRecordSheet ReadNormalNurseRecordSheet(IDictionary clsRow)
        {
            // Maps one result row, looked up by column name, onto the model, one field per column.
            // A column added to the table therefore needs a line here and a matching column,
            // placeholder and SetParam in the INSERT below. Vital signs are read as doubles except
            // respire, which is read as a string.
            return new IHDNormalNurseRecordSheet
            {
                strPatientId = ReadString(clsRow, "patient_id"),
                nVisitId = ReadInt(clsRow, "visit_id"),
                dtRecordTime = ReadDateTime(clsRow, "record_time"),
                strRecord = ReadString(clsRow, "record"),
                strUserName = ReadString(clsRow, "user_name"),
                lSerialNo = ReadLong(clsRow, "serial_no"),
                nPrintIndicator = ReadInt(clsRow, "print_indicator"),
                chStatus = ReadChar(clsRow, "status"),
                dtSignTime = ReadDateTime(clsRow, "sign_time"),
                dtOtherTime = ReadDateTime(clsRow, "other_time"),
                strOtherUser = ReadString(clsRow, "other_user"),
                strDBUser = ReadString(clsRow, "db_user"),
                dTemperature = ReadDouble(clsRow, "temperature"),
                dPulse = ReadDouble(clsRow, "pulse"),
                strRespire = ReadString(clsRow, "respire"),
                dHeartRate = ReadDouble(clsRow, "heart_rate"),
                dBloodPressureHigh = ReadDouble(clsRow, "blood_pressure_high"),
                dBloodPressureLow = ReadDouble(clsRow, "blood_pressure_low"),
                dDefault1 = ReadDouble(clsRow, "default1"),
                dDefault2 = ReadDouble(clsRow, "default2"),
                strDefaultName1 = ReadString(clsRow, "default_name1"),
                strDefaultName2 = ReadString(clsRow, "default_name2")
            };
        }

        /// <summary>
        /// 保存一般护理记录：同键的旧行先删去再插入
        /// </summary>
        public int InsertNormalNurseRecordSheet(IHDNormalNurseRecordSheet clsNormalNurseRecordSheet)
        {
            // Deleting any row with this serial_no first turns the insert into a replace: saving
            // serial 42 twice leaves one row, not two. The delete's count is dropped, so the
            // method returns only the insert's count.
            Execute(Sql("DELETE FROM normal_nurserecord_sheet WHERE serial_no = :serial_no").SetParam("serial_no", clsNormalNurseRecordSheet.lSerialNo));
            // Each of the twenty-two columns named here has a :placeholder in VALUES and a
            // SetParam call below. The order matches the order in which ReadNormalNurseRecordSheet
            // reads them back.
            return Execute(Sql("INSERT INTO normal_nurserecord_sheet (patient_id, visit_id, record_time, record, user_name, serial_no, print_indicator, status,"
                + " sign_time, other_time, other_user, db_user, temperature, pulse, respire, heart_rate,"
                + " blood_pressure_high, blood_pressure_low, default1, default2, default_name1, default_name2)"
                + " VALUES (:patient_id, :visit_id, :record_time, :record, :user_name, :serial_no, :print_indicator, :status,"
                + " :sign_time, :other_time, :other_user, :db_user, :temperature, :pulse, :respire, :heart_rate,"
                + " :blood_pressure_high, :blood_pressure_low, :default1, :default2, :default_name1, :default_name2)")
                .SetParam("patient_id", clsNormalNurseRecordSheet.strPatientId).SetParam("visit_id", clsNormalNurseRecordSheet.nVisitId).SetParam("record_time", clsNormalNurseRecordSheet.dtRecordTime).SetParam("record", clsNormalNurseRecordSheet.strRecord)
                .SetParam("user_name", clsNormalNurseRecordSheet.strUserName).SetParam("serial_no", clsNormalNurseRecordSheet.lSerialNo).SetParam("print_indicator", clsNormalNurseRecordSheet.nPrintIndicator).SetParam("status", clsNormalNurseRecordSheet.chStatus)
                .SetParam("sign_time", clsNormalNurseRecordSheet.dtSignTime).SetParam("other_time", clsNormalNurseRecordSheet.dtOtherTime).SetParam("other_user", clsNormalNurseRecordSheet.strOtherUser).SetParam("db_user", clsNormalNurseRecordSheet.strDBUser)
                .SetParam("temperature", clsNormalNurseRecordSheet.dTemperature).SetParam("pulse", clsNormalNurseRecordSheet.dPulse).SetParam("respire", clsNormalNurseRecordSheet.strRespire).SetParam("heart_rate", clsNormalNurseRecordSheet.dHeartRate)
                .SetParam("blood_pressure_high", clsNormalNurseRecordSheet.dBloodPressureHigh).SetParam("blood_pressure_low", clsNormalNurseRecordSheet.dBloodPressureLow).SetParam("default1", clsNormalNurseRecordSheet.dDefault1).SetParam("default2", clsNormalNurseRecordSheet.dDefault2)
                .SetParam("default_name1", clsNormalNurseRecordSheet.strDefaultName1).SetParam("default_name2", clsNormalNurseRecordSheet.strDefaultName2));
        }

        /// <summary>
        /// 按 serial_no 删一般护理记录
        /// </summary>
        public int DeleteNormalNurseRecordSheet(long lSerialNo)
        {
            // Returns the number of rows removed, 0 when no row has this serial number.
            return Execute(Sql("DELETE FROM normal_nurserecord_sheet WHERE serial_no = :serial_no").SetParam("serial_no", lSerialNo));
        }

        /// <summary>
        /// 取一般护理记录的新序号（序列 normal_nurserecord_sheet_seq），返回 1
        /// </summary>
        public int FetchNewNormalNurseSheetID(ref long lSerialID)
        {
            // The next value of the normal_nurserecord_sheet_seq sequence becomes the caller's
            // serial number.
            lSerialID = NextVal("normal_nurserecord_sheet_seq");
            // The result is the constant 1, not a row count; the number itself comes back only
            // through lSerialID.
            return 1;
        }

        /// <summary>
        /// 一般护理记录；续打（bContinue）时只取未打印的：给了的病人、住院次与记录时间起止作条件
        /// </summary>
        public int SearchNormalNurseRecordSheet(IHDNormalNurseRecordSheetQry clsNormalNurseRecordSheetQry, ref IHDNormalNurseRecordSheetList clsList)
        {
            // WHERE 1 = 1 lets each optional filter below start with AND, whether or not any
            // filter before it was added.
            StringBuilder sb = new StringBuilder("SELECT * FROM normal_nurserecord_sheet WHERE 1 = 1");
            if (clsNormalNurseRecordSheetQry.strPatientID != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            // nVisitId, the two times and nPrintIndicator are compared with null, so each filter
            // applies only when its field holds a value.
            if (clsNormalNurseRecordSheetQry.nVisitId != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsNormalNurseRecordSheetQry.dtStartTime != null)
            {
                // Both time bounds are inclusive. With only dtStartTime set, every record from
                // that moment on is returned.
                sb.Append(" AND record_time >= :dt_start");
            }
            if (clsNormalNurseRecordSheetQry.dtEndTime != null)
            {
                sb.Append(" AND record_time <= :dt_end");
            }
            if (clsNormalNurseRecordSheetQry.nPrintIndicator != null)
            {
                sb.Append(" AND print_indicator = :print_indicator");
            }
            // bContinue is compared with true, so null and false both skip this filter. It is
            // ANDed with any nPrintIndicator filter. With nPrintIndicator 1 and bContinue true no
            // row can match; with nPrintIndicator 0, rows holding 0 match but rows holding NULL do
            // not.
            if (clsNormalNurseRecordSheetQry.bContinue == true)
            {
                sb.Append(" AND (print_indicator IS NULL OR print_indicator = 0)");
            }
            // Sorting by serial_no after record_time fixes the order of records that share the
            // same time.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY record_time, serial_no").ToString());
            // This second pass repeats the tests of the first, so each placeholder in the SQL gets
            // a value and no value is set for a filter that was left out; the two lists must
            // change together. The bContinue filter is literal SQL and needs no parameter.
            if (clsNormalNurseRecordSheetQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsNormalNurseRecordSheetQry.strPatientID);
            }
            if (clsNormalNurseRecordSheetQry.nVisitId != null)
            {
                clsQuery.SetParam("visit_id", clsNormalNurseRecordSheetQry.nVisitId);
            }
            if (clsNormalNurseRecordSheetQry.dtStartTime != null)
            {
                clsQuery.SetParam("dt_start", clsNormalNurseRecordSheetQry.dtStartTime);
            }
            if (clsNormalNurseRecordSheetQry.dtEndTime != null)
            {
                clsQuery.SetParam("dt_end", clsNormalNurseRecordSheetQry.dtEndTime);
            }
            if (clsNormalNurseRecordSheetQry.nPrintIndicator != null)
            {
                clsQuery.SetParam("print_indicator", clsNormalNurseRecordSheetQry.nPrintIndicator);
            }
            // Fill receives the query, the caller's list and ReadNormalNurseRecordSheet as the row
            // mapper; its result becomes this method's result.
            return Fill(clsList, clsQuery, ReadNormalNurseRecordSheet);
        }
    }
}
