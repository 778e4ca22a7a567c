/*
 * Reads and writes rows of cancel_submit_mr_rec through native SQL on the NHibernate session that
 * DAOBase holds. Numbering and inserting are separate steps. The caller draws a serial number from
 * the database sequence, sets it on the record, and only then inserts the record. The search
 * builds its WHERE clause from whichever query fields are non-null and binds the matching
 * parameters. It then passes the caller's list and a row mapper to Fill, which builds one record
 * per result row.
 */
using System;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// CancelSubmitMrRecDAO：数据访问
    /// </summary>
    public class CancelSubmitMrRecDAO : DAOBase
    {
        public CancelSubmitMrRecDAO(ISession session) : base(session) { }

        /// <summary>
        /// 新的撤消记录序号（序列 cancel_submit_mr_rec_serial_no_seq）
        /// </summary>
        public int FetchNewCancelSubmitMrRecNo()
        {
            // Convert.ToInt32 checks the range of the sequence value, so a value beyond int range
            // throws an OverflowException rather than wrapping around.
            return Convert.ToInt32(NextVal("cancel_submit_mr_rec_serial_no_seq"));
        }

        /// <summary>
        /// 插入一条撤消记录
        /// </summary>
        public int InsertCancelSubmitMrRec(IHDCancelSubmitMrRec clsCancelSubmitMrRec)
        {
            // Every column is bound as a named parameter, so the SQL text never changes. serial_no
            // is taken from the record as given, so the caller must set it first, for example from
            // FetchNewCancelSubmitMrRecNo.
            return Execute(Sql("INSERT INTO cancel_submit_mr_rec (serial_no, patient_id, visit_id, visit_date, is_clinic_visit, inp_no, patient_name,"
                + " submit_dept_code, submit_dept, submit_doctor_id, submit_doctor, cancel_submit_date, operator)"
                + " VALUES (:serial_no, :patient_id, :visit_id, :visit_date, :is_clinic_visit, :inp_no, :patient_name,"
                + " :submit_dept_code, :submit_dept, :submit_doctor_id, :submit_doctor, :cancel_submit_date, :operator)")
                .SetParam("serial_no", clsCancelSubmitMrRec.nSerialNo).SetParam("patient_id", clsCancelSubmitMrRec.strPatientId).SetParam("visit_id", clsCancelSubmitMrRec.nVisitId).SetParam("visit_date", clsCancelSubmitMrRec.dtVisitDate)
                .SetParam("is_clinic_visit", clsCancelSubmitMrRec.bIsClinicVisit).SetParam("inp_no", clsCancelSubmitMrRec.strInpNo).SetParam("patient_name", clsCancelSubmitMrRec.strPatientName)
                .SetParam("submit_dept_code", clsCancelSubmitMrRec.strSubmitDeptCode).SetParam("submit_dept", clsCancelSubmitMrRec.strSubmitDept).SetParam("submit_doctor_id", clsCancelSubmitMrRec.strSubmitDoctorId)
                .SetParam("submit_doctor", clsCancelSubmitMrRec.strSubmitDoctor).SetParam("cancel_submit_date", clsCancelSubmitMrRec.dtCancelSubmitDate).SetParam("operator", clsCancelSubmitMrRec.strOperator));
        }

        /// <summary>
        /// 撤消记录，按序号排序
        /// </summary>
        public int SearchCancelSubmitMrRec(IHDCancelSubmitMrRecQry clsCancelSubmitMrRecQry, ref IHDCancelSubmitMrRecList clsList)
        {
            // WHERE 1 = 1 lets each optional filter start with AND, whether or not an earlier
            // filter was added.
            StringBuilder sb = new StringBuilder("SELECT * FROM cancel_submit_mr_rec WHERE 1 = 1");
            if (clsCancelSubmitMrRecQry.strSubmitDeptCode != null)
            {
                sb.Append(" AND submit_dept_code = :dept");
            }
            if (clsCancelSubmitMrRecQry.strSubmitDoctorId != null)
            {
                sb.Append(" AND submit_doctor_id = :doctor");
            }
            // Both date bounds are inclusive. Giving only one of them leaves the other side of the
            // range open.
            if (clsCancelSubmitMrRecQry.dtCancelSubmitDateFrom != null)
            {
                sb.Append(" AND cancel_submit_date >= :date_from");
            }
            if (clsCancelSubmitMrRecQry.dtCancelSubmitDateTo != null)
            {
                sb.Append(" AND cancel_submit_date <= :date_to");
            }
            // The null tests below repeat the ones above in the same pairs, so each placeholder
            // gets exactly one value. NHibernate rejects an unbound placeholder and a parameter
            // missing from the text, so change both blocks together. For example, with only
            // strSubmitDoctorId set, the text ends "WHERE 1 = 1 AND submit_doctor_id = :doctor
            // ORDER BY serial_no" and only :doctor is bound.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY serial_no").ToString());
            if (clsCancelSubmitMrRecQry.strSubmitDeptCode != null)
            {
                clsQuery.SetParam("dept", clsCancelSubmitMrRecQry.strSubmitDeptCode);
            }
            if (clsCancelSubmitMrRecQry.strSubmitDoctorId != null)
            {
                clsQuery.SetParam("doctor", clsCancelSubmitMrRecQry.strSubmitDoctorId);
            }
            if (clsCancelSubmitMrRecQry.dtCancelSubmitDateFrom != null)
            {
                clsQuery.SetParam("date_from", clsCancelSubmitMrRecQry.dtCancelSubmitDateFrom);
            }
            if (clsCancelSubmitMrRecQry.dtCancelSubmitDateTo != null)
            {
                clsQuery.SetParam("date_to", clsCancelSubmitMrRecQry.dtCancelSubmitDateTo);
            }
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDCancelSubmitMrRec clsCancelSubmitMrRec = new IHDCancelSubmitMrRec();
                // A null serial_no or visit_id becomes 0, and a null visit_date becomes
                // DateTime.MinValue. Callers therefore cannot tell these from stored values of 0
                // or MinValue.
                clsCancelSubmitMrRec.nSerialNo = ReadInt(clsRow, "serial_no") ?? 0;
                clsCancelSubmitMrRec.strPatientId = ReadString(clsRow, "patient_id");
                clsCancelSubmitMrRec.nVisitId = ReadInt(clsRow, "visit_id") ?? 0;
                clsCancelSubmitMrRec.dtVisitDate = ReadDateTime(clsRow, "visit_date") ?? default(DateTime);
                // The raw value is cast to bool?, which succeeds only when the provider returns a
                // boxed bool or null. Any other type throws an InvalidCastException.
                clsCancelSubmitMrRec.bIsClinicVisit = (bool?)ReadValue(clsRow, "is_clinic_visit");
                clsCancelSubmitMrRec.strInpNo = ReadString(clsRow, "inp_no");
                clsCancelSubmitMrRec.strPatientName = ReadString(clsRow, "patient_name");
                clsCancelSubmitMrRec.strSubmitDeptCode = ReadString(clsRow, "submit_dept_code");
                clsCancelSubmitMrRec.strSubmitDept = ReadString(clsRow, "submit_dept");
                clsCancelSubmitMrRec.strSubmitDoctorId = ReadString(clsRow, "submit_doctor_id");
                clsCancelSubmitMrRec.strSubmitDoctor = ReadString(clsRow, "submit_doctor");
                // Unlike visit_date, cancel_submit_date keeps a null as null.
                clsCancelSubmitMrRec.dtCancelSubmitDate = ReadDateTime(clsRow, "cancel_submit_date");
                clsCancelSubmitMrRec.strOperator = ReadString(clsRow, "operator");
                return clsCancelSubmitMrRec;
            });
        }
    }
}
