/*
 * Queries clinic_master rows into LANNEVELClinicRec objects, filtered by whichever query members
 * are set. The SQL text and its parameter bindings are built in two matching passes, then
 * DAOBase.Fill maps each row through the inline lambda. Results are ordered by visit_date, then
 * visit_no. The visit date filter covers a whole calendar day. Records with a returned_date are
 * dropped only when bSearchReturned is false.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDClinicRecDAO：数据访问
    /// </summary>
    public class IHDClinicRecDAO : DAOBase
    {
        public IHDClinicRecDAO(ISession session) : base(session) { }

        /// <summary>
        /// 就诊记录：查询对象给了值的成员作条件；bSearchReturned 为 false 时不含已退号的
        /// </summary>
        public int GetClinicRecords(IHDClinicRecQry clsClinicRecQry, ref IHDClinicRecList clsListClinicRec)
        {
            // "WHERE 1 = 1" lets each optional filter be added as " AND ..." in any combination.
            // With every member null and bSearchReturned not false, all clinic_master rows are
            // returned.
            StringBuilder sb = new StringBuilder("SELECT * FROM clinic_master WHERE 1 = 1");
            if (clsClinicRecQry.strPatientID != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (clsClinicRecQry.strName != null)
            {
                sb.Append(" AND name = :name");
            }
            if (clsClinicRecQry.nVisitNO != null)
            {
                sb.Append(" AND visit_no = :visit_no");
            }
            if (clsClinicRecQry.strClinicType != null)
            {
                sb.Append(" AND clinic_type = :clinic_type");
            }
            // A half-open range rather than equality, so any time of day on the given date
            // matches, whatever time part visit_date holds.
            if (clsClinicRecQry.dtVisitDate != null)
            {
                sb.Append(" AND visit_date >= :visit_day AND visit_date < :next_day");
            }
            if (clsClinicRecQry.strChargeType != null)
            {
                sb.Append(" AND charge_type = :charge_type");
            }
            if (clsClinicRecQry.strSex != null)
            {
                sb.Append(" AND sex = :sex");
            }
            if (clsClinicRecQry.strVisitDept != null)
            {
                sb.Append(" AND visit_dept = :visit_dept");
            }
            if (clsClinicRecQry.strDoctor != null)
            {
                sb.Append(" AND doctor = :doctor");
            }
            // Only an explicit false adds this filter. It keeps just the rows whose returned_date
            // is NULL, so returned visits are excluded only when the caller says false.
            if (clsClinicRecQry.bSearchReturned == false)
            {
                sb.Append(" AND returned_date IS NULL");
            }
            // Bindings come after the text is finished. Each check below must match the one above
            // it, so every placeholder gets exactly one value.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY visit_date, visit_no").ToString());
            if (clsClinicRecQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsClinicRecQry.strPatientID);
            }
            if (clsClinicRecQry.strName != null)
            {
                clsQuery.SetParam("name", clsClinicRecQry.strName);
            }
            if (clsClinicRecQry.nVisitNO != null)
            {
                clsQuery.SetParam("visit_no", clsClinicRecQry.nVisitNO);
            }
            if (clsClinicRecQry.strClinicType != null)
            {
                clsQuery.SetParam("clinic_type", clsClinicRecQry.strClinicType);
            }
            if (clsClinicRecQry.dtVisitDate != null)
            {
                // Both bounds come from the date part only. A query value at 15:30 on some day
                // binds that day at 00:00 and the next day at 00:00, so the filter keeps
                // visit_date values from midnight up to, but not including, the next midnight.
                clsQuery.SetParam("visit_day", clsClinicRecQry.dtVisitDate.Value.Date).SetParam("next_day", clsClinicRecQry.dtVisitDate.Value.Date.AddDays(1));
            }
            if (clsClinicRecQry.strChargeType != null)
            {
                clsQuery.SetParam("charge_type", clsClinicRecQry.strChargeType);
            }
            if (clsClinicRecQry.strSex != null)
            {
                clsQuery.SetParam("sex", clsClinicRecQry.strSex);
            }
            if (clsClinicRecQry.strVisitDept != null)
            {
                clsQuery.SetParam("visit_dept", clsClinicRecQry.strVisitDept);
            }
            if (clsClinicRecQry.strDoctor != null)
            {
                clsQuery.SetParam("doctor", clsClinicRecQry.strDoctor);
            }
            // The mapping reads only the fifteen columns listed below. Any other column that
            // SELECT * returns is not kept on the record.
            return Fill(clsListClinicRec, clsQuery, clsRow =>
            {
                LANNEVELClinicRec clsClinicRec = new LANNEVELClinicRec();
                clsClinicRec.strName = ReadString(clsRow, "name");
                clsClinicRec.nVisitNO = ReadInt(clsRow, "visit_no");
                clsClinicRec.strPatientID = ReadString(clsRow, "patient_id");
                clsClinicRec.strClinicType = ReadString(clsRow, "clinic_type");
                clsClinicRec.nSerialNO = ReadInt(clsRow, "serial_no");
                clsClinicRec.dtVisitDate = ReadDateTime(clsRow, "visit_date");
                clsClinicRec.strIdentity = ReadString(clsRow, "identity");
                clsClinicRec.strChargeType = ReadString(clsRow, "charge_type");
                clsClinicRec.strSex = ReadString(clsRow, "sex");
                clsClinicRec.nAge = ReadInt(clsRow, "age");
                clsClinicRec.strInsuranceType = ReadString(clsRow, "insurance_type");
                clsClinicRec.strDeptName = ReadString(clsRow, "dept_name");
                clsClinicRec.strVisitDept = ReadString(clsRow, "visit_dept");
                clsClinicRec.dtRegisteringDate = ReadDateTime(clsRow, "registering_date");
                clsClinicRec.strDoctor = ReadString(clsRow, "doctor");
                return clsClinicRec;
            });
        }
    }
}
