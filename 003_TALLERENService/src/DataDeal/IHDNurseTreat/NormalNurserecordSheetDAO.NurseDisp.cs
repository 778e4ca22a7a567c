using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class NormalNurserecordSheetDAO
    {
        /// <summary>
        /// 一般护理记录的一行
        /// </summary>
        internal static IHDNormalNurseRecordSheet ReadNormalNurseRecordSheet(IDictionary r)
        {
            return new IHDNormalNurseRecordSheet
            {
                strPatientId = S(r, "patient_id"),
                nVisitId = N(r, "visit_id"),
                dtRecordTime = DT(r, "record_time"),
                strRecord = S(r, "record"),
                strUserName = S(r, "user_name"),
                lSerialNo = L(r, "serial_no"),
                nPrintIndicator = N(r, "print_indicator"),
                chStatus = C(r, "status"),
                dtSignTime = DT(r, "sign_time"),
                dtOtherTime = DT(r, "other_time"),
                strOtherUser = S(r, "other_user"),
                strDBUser = S(r, "db_user"),
                dTemperature = D(r, "temperature"),
                dPulse = D(r, "pulse"),
                strRespire = S(r, "respire"),
                dHeartRate = D(r, "heart_rate"),
                dBloodPressureHigh = D(r, "blood_pressure_high"),
                dBloodPressureLow = D(r, "blood_pressure_low"),
                dDefault1 = D(r, "default1"),
                dDefault2 = D(r, "default2"),
                strDefaultName1 = S(r, "default_name1"),
                strDefaultName2 = S(r, "default_name2")
            };
        }

        /// <summary>
        /// 保存一般护理记录：同键的旧行先删去再插入
        /// </summary>
        public int InsertNormalNurseRecordSheet(IHDNormalNurseRecordSheet c)
        {
            Execute(Sql("DELETE FROM normal_nurserecord_sheet WHERE serial_no = :serial_no").P("serial_no", c.lSerialNo));
            return Execute(Sql("INSERT INTO normal_nurserecord_sheet (patient_id, visit_id, record_time, record, user_name, serial_no, print_indicator, status,"
                + " sign_time, other_time, other_user, db_user, temperature, pulse, respire, heart_rate,"
                + " blood_pressure_high, blood_pressure_low, default1, default2, default_name1, default_name2)"
                + " VALUES (:patient_id, :visit_id, :record_time, :record, :user_name, :serial_no, :print_indicator, :status,"
                + " :sign_time, :other_time, :other_user, :db_user, :temperature, :pulse, :respire, :heart_rate,"
                + " :blood_pressure_high, :blood_pressure_low, :default1, :default2, :default_name1, :default_name2)")
                .P("patient_id", c.strPatientId).P("visit_id", c.nVisitId).P("record_time", c.dtRecordTime).P("record", c.strRecord)
                .P("user_name", c.strUserName).P("serial_no", c.lSerialNo).P("print_indicator", c.nPrintIndicator).P("status", c.chStatus)
                .P("sign_time", c.dtSignTime).P("other_time", c.dtOtherTime).P("other_user", c.strOtherUser).P("db_user", c.strDBUser)
                .P("temperature", c.dTemperature).P("pulse", c.dPulse).P("respire", c.strRespire).P("heart_rate", c.dHeartRate)
                .P("blood_pressure_high", c.dBloodPressureHigh).P("blood_pressure_low", c.dBloodPressureLow).P("default1", c.dDefault1).P("default2", c.dDefault2)
                .P("default_name1", c.strDefaultName1).P("default_name2", c.strDefaultName2));
        }

        /// <summary>
        /// 按 serial_no 删一般护理记录
        /// </summary>
        public int DeleteNormalNurseRecordSheet(long lSerialNo)
        {
            return Execute(Sql("DELETE FROM normal_nurserecord_sheet WHERE serial_no = :serial_no").P("serial_no", lSerialNo));
        }

        /// <summary>
        /// 取一般护理记录的新序号（序列 normal_nurserecord_sheet_seq），返回 1
        /// </summary>
        public int FetchNewNormalNurseSheetID(ref long lSerialID)
        {
            lSerialID = NextVal("normal_nurserecord_sheet_seq");
            return 1;
        }

        /// <summary>
        /// 一般护理记录；续打（bContinue）时只取未打印的：给了的病人、住院次与记录时间起止作条件
        /// </summary>
        public int SearchNormalNurseRecordSheet(IHDNormalNurseRecordSheetQry q, ref IHDNormalNurseRecordSheetList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM normal_nurserecord_sheet WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND patient_id = :patient_id");
            if (q.nVisitId != null) sb.Append(" AND visit_id = :visit_id");
            if (q.dtStartTime != null) sb.Append(" AND record_time >= :dt_start");
            if (q.dtEndTime != null) sb.Append(" AND record_time <= :dt_end");
            if (q.nPrintIndicator != null) sb.Append(" AND print_indicator = :print_indicator");
            if (q.bContinue == true) sb.Append(" AND (print_indicator IS NULL OR print_indicator = 0)");
            ISQLQuery s = Sql(sb.Append(" ORDER BY record_time, serial_no").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitId != null) s.P("visit_id", q.nVisitId);
            if (q.dtStartTime != null) s.P("dt_start", q.dtStartTime);
            if (q.dtEndTime != null) s.P("dt_end", q.dtEndTime);
            if (q.nPrintIndicator != null) s.P("print_indicator", q.nPrintIndicator);
            return Fill(clsList, s, ReadNormalNurseRecordSheet);
        }
    }
}
