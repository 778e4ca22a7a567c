/*
 * Reads and writes rows of critical_nurserecord_sheet keyed by serial_no.
 * FetchNewCriticalNurseSheetID draws the next number from the critical_nurserecord_sheet_seq
 * sequence, and InsertCriticalNurseRecordSheet deletes any row with that serial_no and then
 * inserts the record. DeleteCriticalNurseRecordSheet removes a row by serial_no, and
 * SearchCriticalNurseRecordSheet lists rows through ReadCriticalNurseRecord. The insert never
 * generates the serial number, so it must be set beforehand: taken from the sequence for a new
 * record, or kept unchanged to replace an existing one.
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
    /// CriticalNurserecordSheetDAO：数据访问
    /// </summary>
    public class CriticalNurserecordSheetDAO : DAOBase
    {
        public CriticalNurserecordSheetDAO(ISession session) : base(session) { }

        /// <summary>
        /// 危重护理记录的一行
        /// </summary>
        internal static IHDCriticalNurseRecord ReadCriticalNurseRecord(IDictionary clsRow)
        {
            // Maps one row by column name into a new IHDCriticalNurseRecord. status is read as a
            // single char, serial_no as long, visit_id and the order numbers as int, vital signs
            // and amounts as double, and the rest as strings or date-times. The INSERT writes
            // these same names, so a stored record reads back into the same fields.
            return new IHDCriticalNurseRecord
            {
                chStatus = ReadChar(clsRow, "status"),
                dtSignTime = ReadDateTime(clsRow, "sign_time"),
                strOtherUser = ReadString(clsRow, "other_user"),
                dtOtherTime = ReadDateTime(clsRow, "other_time"),
                lSerialNo = ReadLong(clsRow, "serial_no"),
                strPatientID = ReadString(clsRow, "patient_id"),
                nVisitID = ReadInt(clsRow, "visit_id"),
                dtRecordTime = ReadDateTime(clsRow, "record_time"),
                dTemperature = ReadDouble(clsRow, "temperature"),
                dPulse = ReadDouble(clsRow, "pulse"),
                strRespire = ReadString(clsRow, "respire"),
                dHeartRate = ReadDouble(clsRow, "heart_rate"),
                dBloodPressureHigh = ReadDouble(clsRow, "blood_pressure_high"),
                dBloodPressureLow = ReadDouble(clsRow, "blood_pressure_low"),
                dCVP = ReadDouble(clsRow, "cvp"),
                dSPO2 = ReadDouble(clsRow, "spo2"),
                strConscious = ReadString(clsRow, "conscious"),
                dPupilSizeLeft = ReadDouble(clsRow, "pupil_size_left"),
                dPupilSizeRight = ReadDouble(clsRow, "pupil_size_right"),
                strPupilPhotoreactionLeft = ReadString(clsRow, "pupil_photoreaction_left"),
                strPupilPhotoreactionRight = ReadString(clsRow, "pupil_photoreaction_right"),
                strInputFluidOrFoodName = ReadString(clsRow, "input_fluid_or_food_name"),
                strAdministration = ReadString(clsRow, "administration"),
                dDosage = ReadDouble(clsRow, "dosage"),
                dInputFluidOrFoodCumulant = ReadDouble(clsRow, "input_fluid_or_food_cumulant"),
                strTranspirationName = ReadString(clsRow, "transpiration_name"),
                strTranspirationColor = ReadString(clsRow, "transpiration_color"),
                dTranspirationAmount = ReadDouble(clsRow, "transpiration_amount"),
                dTranspirationCumulant = ReadDouble(clsRow, "transpiration_cumulant"),
                dOxygen = ReadDouble(clsRow, "oxygen"),
                strTreatment = ReadString(clsRow, "treatment"),
                strDBUser = ReadString(clsRow, "db_user"),
                strUserName = ReadString(clsRow, "user_name"),
                nOrderNO = ReadInt(clsRow, "order_no"),
                nSubOrderNO = ReadInt(clsRow, "sub_order_no")
            };
        }

        /// <summary>
        /// 保存危重护理记录：同键的旧行先删去再插入
        /// </summary>
        public int InsertCriticalNurseRecordSheet(IHDCriticalNurseRecord clsCriticalNurseRecord)
        {
            // The DELETE runs first so that saving a record whose serial_no already exists
            // replaces the old row instead of adding a second one; with a new serial_no it removes
            // nothing. Its count is discarded and the method returns only the INSERT's count, so a
            // replace and a fresh insert look the same to the caller.
            Execute(Sql("DELETE FROM critical_nurserecord_sheet WHERE serial_no = :serial_no").SetParam("serial_no", clsCriticalNurseRecord.lSerialNo));
            // All 35 fields of the record are written, and each placeholder has the same name as
            // its column. The field list matches ReadCriticalNurseRecord one for one, so a new
            // column must be added to the mapper, to both lists of this statement and to the
            // SetParam chain.
            return Execute(Sql("INSERT INTO critical_nurserecord_sheet (status, sign_time, other_user, other_time, serial_no, patient_id, visit_id, record_time,"
                + " temperature, pulse, respire, heart_rate, blood_pressure_high, blood_pressure_low, cvp, spo2,"
                + " conscious, pupil_size_left, pupil_size_right, pupil_photoreaction_left, pupil_photoreaction_right, input_fluid_or_food_name, administration, dosage,"
                + " input_fluid_or_food_cumulant, transpiration_name, transpiration_color, transpiration_amount, transpiration_cumulant, oxygen, treatment, db_user,"
                + " user_name, order_no, sub_order_no)"
                + " VALUES (:status, :sign_time, :other_user, :other_time, :serial_no, :patient_id, :visit_id, :record_time,"
                + " :temperature, :pulse, :respire, :heart_rate, :blood_pressure_high, :blood_pressure_low, :cvp, :spo2,"
                + " :conscious, :pupil_size_left, :pupil_size_right, :pupil_photoreaction_left, :pupil_photoreaction_right, :input_fluid_or_food_name, :administration, :dosage,"
                + " :input_fluid_or_food_cumulant, :transpiration_name, :transpiration_color, :transpiration_amount, :transpiration_cumulant, :oxygen, :treatment, :db_user,"
                + " :user_name, :order_no, :sub_order_no)")
                .SetParam("status", clsCriticalNurseRecord.chStatus).SetParam("sign_time", clsCriticalNurseRecord.dtSignTime).SetParam("other_user", clsCriticalNurseRecord.strOtherUser).SetParam("other_time", clsCriticalNurseRecord.dtOtherTime)
                .SetParam("serial_no", clsCriticalNurseRecord.lSerialNo).SetParam("patient_id", clsCriticalNurseRecord.strPatientID).SetParam("visit_id", clsCriticalNurseRecord.nVisitID).SetParam("record_time", clsCriticalNurseRecord.dtRecordTime)
                .SetParam("temperature", clsCriticalNurseRecord.dTemperature).SetParam("pulse", clsCriticalNurseRecord.dPulse).SetParam("respire", clsCriticalNurseRecord.strRespire).SetParam("heart_rate", clsCriticalNurseRecord.dHeartRate)
                .SetParam("blood_pressure_high", clsCriticalNurseRecord.dBloodPressureHigh).SetParam("blood_pressure_low", clsCriticalNurseRecord.dBloodPressureLow).SetParam("cvp", clsCriticalNurseRecord.dCVP).SetParam("spo2", clsCriticalNurseRecord.dSPO2)
                .SetParam("conscious", clsCriticalNurseRecord.strConscious).SetParam("pupil_size_left", clsCriticalNurseRecord.dPupilSizeLeft).SetParam("pupil_size_right", clsCriticalNurseRecord.dPupilSizeRight).SetParam("pupil_photoreaction_left", clsCriticalNurseRecord.strPupilPhotoreactionLeft)
                .SetParam("pupil_photoreaction_right", clsCriticalNurseRecord.strPupilPhotoreactionRight).SetParam("input_fluid_or_food_name", clsCriticalNurseRecord.strInputFluidOrFoodName).SetParam("administration", clsCriticalNurseRecord.strAdministration).SetParam("dosage", clsCriticalNurseRecord.dDosage)
                .SetParam("input_fluid_or_food_cumulant", clsCriticalNurseRecord.dInputFluidOrFoodCumulant).SetParam("transpiration_name", clsCriticalNurseRecord.strTranspirationName).SetParam("transpiration_color", clsCriticalNurseRecord.strTranspirationColor).SetParam("transpiration_amount", clsCriticalNurseRecord.dTranspirationAmount)
                .SetParam("transpiration_cumulant", clsCriticalNurseRecord.dTranspirationCumulant).SetParam("oxygen", clsCriticalNurseRecord.dOxygen).SetParam("treatment", clsCriticalNurseRecord.strTreatment).SetParam("db_user", clsCriticalNurseRecord.strDBUser)
                .SetParam("user_name", clsCriticalNurseRecord.strUserName).SetParam("order_no", clsCriticalNurseRecord.nOrderNO).SetParam("sub_order_no", clsCriticalNurseRecord.nSubOrderNO));
        }

        /// <summary>
        /// 按 serial_no 删危重护理记录
        /// </summary>
        public int DeleteCriticalNurseRecordSheet(long lSerialNo)
        {
            // Uses the same condition as the DELETE inside InsertCriticalNurseRecordSheet and
            // returns the count Execute reports.
            return Execute(Sql("DELETE FROM critical_nurserecord_sheet WHERE serial_no = :serial_no").SetParam("serial_no", lSerialNo));
        }

        /// <summary>
        /// 取危重护理记录的新序号（序列 critical_nurserecord_sheet_seq），返回 1
        /// </summary>
        public int FetchNewCriticalNurseSheetID(ref long lSerialID)
        {
            // Each call advances the sequence, so a number that is taken and never saved leaves a
            // gap. The number goes out through the ref argument, and the return value is the
            // constant 1, not a row count.
            lSerialID = NextVal("critical_nurserecord_sheet_seq");
            return 1;
        }

        /// <summary>
        /// 危重护理记录：给了的病人、住院次与记录时间起止作条件
        /// </summary>
        public int SearchCriticalNurseRecordSheet(IHDCriticalNurseRecordSheetQry clsCriticalNurseRecordSheetQry, ref IHDCriticalNurseRecordSheetList clsList)
        {
            // WHERE 1 = 1 lets every optional filter start with AND; with all four query fields
            // null, the whole table is returned.
            StringBuilder sb = new StringBuilder("SELECT * FROM critical_nurserecord_sheet WHERE 1 = 1");
            // Each condition appended here is bound below under the same null test, so the two
            // must change together or a placeholder is left unbound.
            if (clsCriticalNurseRecordSheetQry.strPatientID != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (clsCriticalNurseRecordSheetQry.nVisitID != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsCriticalNurseRecordSheetQry.dtStartTime != null)
            {
                // Both time bounds are inclusive, so a record at exactly dtStartTime or dtEndTime
                // is returned.
                sb.Append(" AND record_time >= :dt_start");
            }
            if (clsCriticalNurseRecordSheetQry.dtEndTime != null)
            {
                sb.Append(" AND record_time <= :dt_end");
            }
            // Rows are ordered by record_time, and serial_no breaks ties between records with the
            // same time.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY record_time, serial_no").ToString());
            if (clsCriticalNurseRecordSheetQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsCriticalNurseRecordSheetQry.strPatientID);
            }
            if (clsCriticalNurseRecordSheetQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsCriticalNurseRecordSheetQry.nVisitID);
            }
            if (clsCriticalNurseRecordSheetQry.dtStartTime != null)
            {
                clsQuery.SetParam("dt_start", clsCriticalNurseRecordSheetQry.dtStartTime);
            }
            if (clsCriticalNurseRecordSheetQry.dtEndTime != null)
            {
                clsQuery.SetParam("dt_end", clsCriticalNurseRecordSheetQry.dtEndTime);
            }
            // ReadCriticalNurseRecord is passed as a method group and turns each row into one
            // record for the list.
            return Fill(clsList, clsQuery, ReadCriticalNurseRecord);
        }
    }
}
