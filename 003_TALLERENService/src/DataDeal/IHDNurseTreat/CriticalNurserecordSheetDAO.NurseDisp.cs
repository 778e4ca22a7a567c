using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class CriticalNurserecordSheetDAO
    {
        /// <summary>
        /// 危重护理记录的一行
        /// </summary>
        internal static IHDCriticalNurseRecord ReadCriticalNurseRecord(IDictionary r)
        {
            return new IHDCriticalNurseRecord
            {
                chStatus = C(r, "status"),
                dtSignTime = DT(r, "sign_time"),
                strOtherUser = S(r, "other_user"),
                dtOtherTime = DT(r, "other_time"),
                lSerialNo = L(r, "serial_no"),
                strPatientID = S(r, "patient_id"),
                nVisitID = N(r, "visit_id"),
                dtRecordTime = DT(r, "record_time"),
                dTemperature = D(r, "temperature"),
                dPulse = D(r, "pulse"),
                strRespire = S(r, "respire"),
                dHeartRate = D(r, "heart_rate"),
                dBloodPressureHigh = D(r, "blood_pressure_high"),
                dBloodPressureLow = D(r, "blood_pressure_low"),
                dCVP = D(r, "cvp"),
                dSPO2 = D(r, "spo2"),
                strConscious = S(r, "conscious"),
                dPupilSizeLeft = D(r, "pupil_size_left"),
                dPupilSizeRight = D(r, "pupil_size_right"),
                strPupilPhotoreactionLeft = S(r, "pupil_photoreaction_left"),
                strPupilPhotoreactionRight = S(r, "pupil_photoreaction_right"),
                strInputFluidOrFoodName = S(r, "input_fluid_or_food_name"),
                strAdministration = S(r, "administration"),
                dDosage = D(r, "dosage"),
                dInputFluidOrFoodCumulant = D(r, "input_fluid_or_food_cumulant"),
                strTranspirationName = S(r, "transpiration_name"),
                strTranspirationColor = S(r, "transpiration_color"),
                dTranspirationAmount = D(r, "transpiration_amount"),
                dTranspirationCumulant = D(r, "transpiration_cumulant"),
                dOxygen = D(r, "oxygen"),
                strTreatment = S(r, "treatment"),
                strDBUser = S(r, "db_user"),
                strUserName = S(r, "user_name"),
                nOrderNO = N(r, "order_no"),
                nSubOrderNO = N(r, "sub_order_no")
            };
        }

        /// <summary>
        /// 保存危重护理记录：同键的旧行先删去再插入
        /// </summary>
        public int InsertCriticalNurseRecordSheet(IHDCriticalNurseRecord c)
        {
            Execute(Sql("DELETE FROM critical_nurserecord_sheet WHERE serial_no = :serial_no").P("serial_no", c.lSerialNo));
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
                .P("status", c.chStatus).P("sign_time", c.dtSignTime).P("other_user", c.strOtherUser).P("other_time", c.dtOtherTime)
                .P("serial_no", c.lSerialNo).P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("record_time", c.dtRecordTime)
                .P("temperature", c.dTemperature).P("pulse", c.dPulse).P("respire", c.strRespire).P("heart_rate", c.dHeartRate)
                .P("blood_pressure_high", c.dBloodPressureHigh).P("blood_pressure_low", c.dBloodPressureLow).P("cvp", c.dCVP).P("spo2", c.dSPO2)
                .P("conscious", c.strConscious).P("pupil_size_left", c.dPupilSizeLeft).P("pupil_size_right", c.dPupilSizeRight).P("pupil_photoreaction_left", c.strPupilPhotoreactionLeft)
                .P("pupil_photoreaction_right", c.strPupilPhotoreactionRight).P("input_fluid_or_food_name", c.strInputFluidOrFoodName).P("administration", c.strAdministration).P("dosage", c.dDosage)
                .P("input_fluid_or_food_cumulant", c.dInputFluidOrFoodCumulant).P("transpiration_name", c.strTranspirationName).P("transpiration_color", c.strTranspirationColor).P("transpiration_amount", c.dTranspirationAmount)
                .P("transpiration_cumulant", c.dTranspirationCumulant).P("oxygen", c.dOxygen).P("treatment", c.strTreatment).P("db_user", c.strDBUser)
                .P("user_name", c.strUserName).P("order_no", c.nOrderNO).P("sub_order_no", c.nSubOrderNO));
        }

        /// <summary>
        /// 按 serial_no 删危重护理记录
        /// </summary>
        public int DeleteCriticalNurseRecordSheet(long lSerialNo)
        {
            return Execute(Sql("DELETE FROM critical_nurserecord_sheet WHERE serial_no = :serial_no").P("serial_no", lSerialNo));
        }

        /// <summary>
        /// 取危重护理记录的新序号（序列 critical_nurserecord_sheet_seq），返回 1
        /// </summary>
        public int FetchNewCriticalNurseSheetID(ref long lSerialID)
        {
            lSerialID = NextVal("critical_nurserecord_sheet_seq");
            return 1;
        }

        /// <summary>
        /// 危重护理记录：给了的病人、住院次与记录时间起止作条件
        /// </summary>
        public int SearchCriticalNurseRecordSheet(IHDCriticalNurseRecordSheetQry q, ref IHDCriticalNurseRecordSheetList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM critical_nurserecord_sheet WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND visit_id = :visit_id");
            if (q.dtStartTime != null) sb.Append(" AND record_time >= :dt_start");
            if (q.dtEndTime != null) sb.Append(" AND record_time <= :dt_end");
            ISQLQuery s = Sql(sb.Append(" ORDER BY record_time, serial_no").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.dtStartTime != null) s.P("dt_start", q.dtStartTime);
            if (q.dtEndTime != null) s.P("dt_end", q.dtEndTime);
            return Fill(clsList, s, ReadCriticalNurseRecord);
        }
    }
}
