/*
 * Stores critical patient nursing plans in illpatient_nurserecord_plan, keyed by serial_no.
 * ReadIllPatientNurseRecordPlan maps a row dictionary into an IHDIllPatientNurseRecordPlan, and
 * the search uses it for every row. There are two ways to write a plan. Insert replaces any row
 * with the same serial_no by deleting and then inserting. Update rewrites every other column of an
 * existing row and changes nothing when no row has that number. New serial numbers come from a
 * sequence.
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
    /// IllpatientNurserecordPlanDAO：数据访问
    /// </summary>
    public class IllpatientNurserecordPlanDAO : DAOBase
    {
        /// <summary>
        /// The session goes to DAOBase, whose helpers run every statement here on it.
        /// </summary>
        public IllpatientNurserecordPlanDAO(ISession session) : base(session) { }

        /// <summary>
        /// 危重病人护理计划的一行
        /// </summary>
        internal static IHDIllPatientNurseRecordPlan ReadIllPatientNurseRecordPlan(IDictionary clsRow)
        {
            // The column names match the INSERT and UPDATE lists below, so a new column must be
            // added in all three. status is read as a single char by ReadChar.
            return new IHDIllPatientNurseRecordPlan
            {
                nPrintIndicator = ReadInt(clsRow, "print_indicator"),
                chStatus = ReadChar(clsRow, "status"),
                dtSignTime = ReadDateTime(clsRow, "sign_time"),
                dtOtherTime = ReadDateTime(clsRow, "other_time"),
                strOtherUser = ReadString(clsRow, "other_user"),
                strDBUser = ReadString(clsRow, "db_user"),
                lSerialNo = ReadLong(clsRow, "serial_no"),
                strPatientId = ReadString(clsRow, "patient_id"),
                nVisitId = ReadInt(clsRow, "visit_id"),
                dtRecordTime = ReadDateTime(clsRow, "record_time"),
                strDiagnoseOpsname = ReadString(clsRow, "diagnose_opsname"),
                strAbstractCondition = ReadString(clsRow, "abstract_condition"),
                strCareDiagnose = ReadString(clsRow, "care_diagnose"),
                strObservationsPoints = ReadString(clsRow, "observations_points"),
                strCareMeasures = ReadString(clsRow, "care_measures"),
                strMakers = ReadString(clsRow, "makers"),
                strChargeNurse = ReadString(clsRow, "charge_nurse"),
                strHearNurse = ReadString(clsRow, "hear_nurse")
            };
        }

        /// <summary>
        /// 保存危重病人护理计划：同键的旧行先删去再插入
        /// </summary>
        public int InsertIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlan clsIllPatientNurseRecordPlan)
        {
            // Deleting first makes re-saving the same serial_no replace the row instead of adding
            // a second one. This count is discarded, so the result reflects only the insert.
            Execute(Sql("DELETE FROM illpatient_nurserecord_plan WHERE serial_no = :serial_no").SetParam("serial_no", clsIllPatientNurseRecordPlan.lSerialNo));
            // All eighteen columns are written from the plan's fields, serial_no included.
            // Parameter names pair one to one with the placeholders.
            return Execute(Sql("INSERT INTO illpatient_nurserecord_plan (print_indicator, status, sign_time, other_time, other_user, db_user, serial_no, patient_id,"
                + " visit_id, record_time, diagnose_opsname, abstract_condition, care_diagnose, observations_points, care_measures, makers,"
                + " charge_nurse, hear_nurse)"
                + " VALUES (:print_indicator, :status, :sign_time, :other_time, :other_user, :db_user, :serial_no, :patient_id,"
                + " :visit_id, :record_time, :diagnose_opsname, :abstract_condition, :care_diagnose, :observations_points, :care_measures, :makers,"
                + " :charge_nurse, :hear_nurse)")
                .SetParam("print_indicator", clsIllPatientNurseRecordPlan.nPrintIndicator).SetParam("status", clsIllPatientNurseRecordPlan.chStatus).SetParam("sign_time", clsIllPatientNurseRecordPlan.dtSignTime).SetParam("other_time", clsIllPatientNurseRecordPlan.dtOtherTime)
                .SetParam("other_user", clsIllPatientNurseRecordPlan.strOtherUser).SetParam("db_user", clsIllPatientNurseRecordPlan.strDBUser).SetParam("serial_no", clsIllPatientNurseRecordPlan.lSerialNo).SetParam("patient_id", clsIllPatientNurseRecordPlan.strPatientId)
                .SetParam("visit_id", clsIllPatientNurseRecordPlan.nVisitId).SetParam("record_time", clsIllPatientNurseRecordPlan.dtRecordTime).SetParam("diagnose_opsname", clsIllPatientNurseRecordPlan.strDiagnoseOpsname).SetParam("abstract_condition", clsIllPatientNurseRecordPlan.strAbstractCondition)
                .SetParam("care_diagnose", clsIllPatientNurseRecordPlan.strCareDiagnose).SetParam("observations_points", clsIllPatientNurseRecordPlan.strObservationsPoints).SetParam("care_measures", clsIllPatientNurseRecordPlan.strCareMeasures).SetParam("makers", clsIllPatientNurseRecordPlan.strMakers)
                .SetParam("charge_nurse", clsIllPatientNurseRecordPlan.strChargeNurse).SetParam("hear_nurse", clsIllPatientNurseRecordPlan.strHearNurse));
        }

        /// <summary>
        /// 按 serial_no 删危重病人护理计划
        /// </summary>
        public int DeleteIllPatientNurseRecordPlan(long lSerialNo)
        {
            // Returns the number of rows deleted, which is 0 when no plan has that serial number.
            return Execute(Sql("DELETE FROM illpatient_nurserecord_plan WHERE serial_no = :serial_no").SetParam("serial_no", lSerialNo));
        }

        /// <summary>
        /// 取危重病人护理计划的新序号（序列 illpatient_nurserecord_plan_seq），返回 1
        /// </summary>
        public int FetchNewIllPatientNurseRecordPlanID(ref long lSerialID)
        {
            // The sequence value goes into the ref argument without a cast, so the full long range
            // is kept.
            lSerialID = NextVal("illpatient_nurserecord_plan_seq");
            // The constant 1 is a success count; the caller reads the new number from lSerialID.
            return 1;
        }

        /// <summary>
        /// 危重病人护理计划：给了的病人、住院次与记录时间起止作条件
        /// </summary>
        public int SearchIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlanQry clsIllPatientNurseRecordPlanQry, ref IHDIllPatientNurseRecordPlanList clsList)
        {
            // WHERE 1 = 1 lets every optional filter append " AND ..." whether or not it comes
            // first.
            StringBuilder sb = new StringBuilder("SELECT * FROM illpatient_nurserecord_plan WHERE 1 = 1");
            // Only null skips a filter; an empty patient ID still adds the condition.
            if (clsIllPatientNurseRecordPlanQry.strPatientId != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (clsIllPatientNurseRecordPlanQry.nVisitId != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            // Both time bounds are inclusive, and either may be given alone. With only dtStartTime
            // set, every plan recorded at or after that time matches.
            if (clsIllPatientNurseRecordPlanQry.dtStartTime != null)
            {
                sb.Append(" AND record_time >= :dt_start");
            }
            if (clsIllPatientNurseRecordPlanQry.dtEndTime != null)
            {
                sb.Append(" AND record_time <= :dt_end");
            }
            // serial_no breaks ties between plans with the same record_time, so their order is
            // stable.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY record_time, serial_no").ToString());
            // Binding repeats the four null tests of the SQL, so each added placeholder gets
            // exactly one value.
            if (clsIllPatientNurseRecordPlanQry.strPatientId != null)
            {
                clsQuery.SetParam("patient_id", clsIllPatientNurseRecordPlanQry.strPatientId);
            }
            if (clsIllPatientNurseRecordPlanQry.nVisitId != null)
            {
                clsQuery.SetParam("visit_id", clsIllPatientNurseRecordPlanQry.nVisitId);
            }
            if (clsIllPatientNurseRecordPlanQry.dtStartTime != null)
            {
                clsQuery.SetParam("dt_start", clsIllPatientNurseRecordPlanQry.dtStartTime);
            }
            if (clsIllPatientNurseRecordPlanQry.dtEndTime != null)
            {
                clsQuery.SetParam("dt_end", clsIllPatientNurseRecordPlanQry.dtEndTime);
            }
            // Every row becomes a plan through ReadIllPatientNurseRecordPlan.
            return Fill(clsList, clsQuery, ReadIllPatientNurseRecordPlan);
        }

        /// <summary>
        /// 按序号改危重病人护理计划
        /// </summary>
        public int UpdateIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlan clsIllPatientNurseRecordPlan)
        {
            // serial_no appears only in WHERE, so the key is never changed; the other seventeen
            // columns are all overwritten. The result is the number of rows updated, which is 0
            // when no row has that serial_no, and no row is inserted in that case.
            return Execute(Sql("UPDATE illpatient_nurserecord_plan SET print_indicator = :print_indicator, status = :status, sign_time = :sign_time, other_time = :other_time, other_user = :other_user, "
                + "db_user = :db_user, patient_id = :patient_id, visit_id = :visit_id, record_time = :record_time, diagnose_opsname = :diagnose_opsname, "
                + "abstract_condition = :abstract_condition, care_diagnose = :care_diagnose, observations_points = :observations_points, care_measures = :care_measures, makers = :makers, "
                + "charge_nurse = :charge_nurse, hear_nurse = :hear_nurse"
                + " WHERE serial_no = :serial_no")
                .SetParam("print_indicator", clsIllPatientNurseRecordPlan.nPrintIndicator).SetParam("status", clsIllPatientNurseRecordPlan.chStatus).SetParam("sign_time", clsIllPatientNurseRecordPlan.dtSignTime).SetParam("other_time", clsIllPatientNurseRecordPlan.dtOtherTime)
                .SetParam("other_user", clsIllPatientNurseRecordPlan.strOtherUser).SetParam("db_user", clsIllPatientNurseRecordPlan.strDBUser).SetParam("serial_no", clsIllPatientNurseRecordPlan.lSerialNo).SetParam("patient_id", clsIllPatientNurseRecordPlan.strPatientId)
                .SetParam("visit_id", clsIllPatientNurseRecordPlan.nVisitId).SetParam("record_time", clsIllPatientNurseRecordPlan.dtRecordTime).SetParam("diagnose_opsname", clsIllPatientNurseRecordPlan.strDiagnoseOpsname).SetParam("abstract_condition", clsIllPatientNurseRecordPlan.strAbstractCondition)
                .SetParam("care_diagnose", clsIllPatientNurseRecordPlan.strCareDiagnose).SetParam("observations_points", clsIllPatientNurseRecordPlan.strObservationsPoints).SetParam("care_measures", clsIllPatientNurseRecordPlan.strCareMeasures).SetParam("makers", clsIllPatientNurseRecordPlan.strMakers)
                .SetParam("charge_nurse", clsIllPatientNurseRecordPlan.strChargeNurse).SetParam("hear_nurse", clsIllPatientNurseRecordPlan.strHearNurse));
        }
    }
}
