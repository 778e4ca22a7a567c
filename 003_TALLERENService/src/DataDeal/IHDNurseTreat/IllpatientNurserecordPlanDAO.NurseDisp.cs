using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class IllpatientNurserecordPlanDAO
    {
        /// <summary>
        /// 危重病人护理计划的一行
        /// </summary>
        internal static IHDIllPatientNurseRecordPlan ReadIllPatientNurseRecordPlan(IDictionary r)
        {
            return new IHDIllPatientNurseRecordPlan
            {
                nPrintIndicator = N(r, "print_indicator"),
                chStatus = C(r, "status"),
                dtSignTime = DT(r, "sign_time"),
                dtOtherTime = DT(r, "other_time"),
                strOtherUser = S(r, "other_user"),
                strDBUser = S(r, "db_user"),
                lSerialNo = L(r, "serial_no"),
                strPatientId = S(r, "patient_id"),
                nVisitId = N(r, "visit_id"),
                dtRecordTime = DT(r, "record_time"),
                strDiagnoseOpsname = S(r, "diagnose_opsname"),
                strAbstractCondition = S(r, "abstract_condition"),
                strCareDiagnose = S(r, "care_diagnose"),
                strObservationsPoints = S(r, "observations_points"),
                strCareMeasures = S(r, "care_measures"),
                strMakers = S(r, "makers"),
                strChargeNurse = S(r, "charge_nurse"),
                strHearNurse = S(r, "hear_nurse")
            };
        }

        /// <summary>
        /// 保存危重病人护理计划：同键的旧行先删去再插入
        /// </summary>
        public int InsertIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlan c)
        {
            Execute(Sql("DELETE FROM illpatient_nurserecord_plan WHERE serial_no = :serial_no").P("serial_no", c.lSerialNo));
            return Execute(Sql("INSERT INTO illpatient_nurserecord_plan (print_indicator, status, sign_time, other_time, other_user, db_user, serial_no, patient_id,"
                + " visit_id, record_time, diagnose_opsname, abstract_condition, care_diagnose, observations_points, care_measures, makers,"
                + " charge_nurse, hear_nurse)"
                + " VALUES (:print_indicator, :status, :sign_time, :other_time, :other_user, :db_user, :serial_no, :patient_id,"
                + " :visit_id, :record_time, :diagnose_opsname, :abstract_condition, :care_diagnose, :observations_points, :care_measures, :makers,"
                + " :charge_nurse, :hear_nurse)")
                .P("print_indicator", c.nPrintIndicator).P("status", c.chStatus).P("sign_time", c.dtSignTime).P("other_time", c.dtOtherTime)
                .P("other_user", c.strOtherUser).P("db_user", c.strDBUser).P("serial_no", c.lSerialNo).P("patient_id", c.strPatientId)
                .P("visit_id", c.nVisitId).P("record_time", c.dtRecordTime).P("diagnose_opsname", c.strDiagnoseOpsname).P("abstract_condition", c.strAbstractCondition)
                .P("care_diagnose", c.strCareDiagnose).P("observations_points", c.strObservationsPoints).P("care_measures", c.strCareMeasures).P("makers", c.strMakers)
                .P("charge_nurse", c.strChargeNurse).P("hear_nurse", c.strHearNurse));
        }

        /// <summary>
        /// 按 serial_no 删危重病人护理计划
        /// </summary>
        public int DeleteIllPatientNurseRecordPlan(long lSerialNo)
        {
            return Execute(Sql("DELETE FROM illpatient_nurserecord_plan WHERE serial_no = :serial_no").P("serial_no", lSerialNo));
        }

        /// <summary>
        /// 取危重病人护理计划的新序号（序列 illpatient_nurserecord_plan_seq），返回 1
        /// </summary>
        public int FetchNewIllPatientNurseRecordPlanID(ref long lSerialID)
        {
            lSerialID = NextVal("illpatient_nurserecord_plan_seq");
            return 1;
        }

        /// <summary>
        /// 危重病人护理计划：给了的病人、住院次与记录时间起止作条件
        /// </summary>
        public int SearchIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlanQry q, ref IHDIllPatientNurseRecordPlanList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM illpatient_nurserecord_plan WHERE 1 = 1");
            if (q.strPatientId != null) sb.Append(" AND patient_id = :patient_id");
            if (q.nVisitId != null) sb.Append(" AND visit_id = :visit_id");
            if (q.dtStartTime != null) sb.Append(" AND record_time >= :dt_start");
            if (q.dtEndTime != null) sb.Append(" AND record_time <= :dt_end");
            ISQLQuery s = Sql(sb.Append(" ORDER BY record_time, serial_no").ToString());
            if (q.strPatientId != null) s.P("patient_id", q.strPatientId);
            if (q.nVisitId != null) s.P("visit_id", q.nVisitId);
            if (q.dtStartTime != null) s.P("dt_start", q.dtStartTime);
            if (q.dtEndTime != null) s.P("dt_end", q.dtEndTime);
            return Fill(clsList, s, ReadIllPatientNurseRecordPlan);
        }

        /// <summary>
        /// 按序号改危重病人护理计划
        /// </summary>
        public int UpdateIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlan c)
        {
            return Execute(Sql("UPDATE illpatient_nurserecord_plan SET print_indicator = :print_indicator, status = :status, sign_time = :sign_time, other_time = :other_time, other_user = :other_user, "
                + "db_user = :db_user, patient_id = :patient_id, visit_id = :visit_id, record_time = :record_time, diagnose_opsname = :diagnose_opsname, "
                + "abstract_condition = :abstract_condition, care_diagnose = :care_diagnose, observations_points = :observations_points, care_measures = :care_measures, makers = :makers, "
                + "charge_nurse = :charge_nurse, hear_nurse = :hear_nurse"
                + " WHERE serial_no = :serial_no")
                .P("print_indicator", c.nPrintIndicator).P("status", c.chStatus).P("sign_time", c.dtSignTime).P("other_time", c.dtOtherTime)
                .P("other_user", c.strOtherUser).P("db_user", c.strDBUser).P("serial_no", c.lSerialNo).P("patient_id", c.strPatientId)
                .P("visit_id", c.nVisitId).P("record_time", c.dtRecordTime).P("diagnose_opsname", c.strDiagnoseOpsname).P("abstract_condition", c.strAbstractCondition)
                .P("care_diagnose", c.strCareDiagnose).P("observations_points", c.strObservationsPoints).P("care_measures", c.strCareMeasures).P("makers", c.strMakers)
                .P("charge_nurse", c.strChargeNurse).P("hear_nurse", c.strHearNurse));
        }
    }
}
