/*
 * Queries outp_mr rows into IHDOutpMR objects, filtered by whichever query members are set. As in
 * IHDClinicRecDAO, the WHERE text and the parameter bindings are built in two matching passes
 * before DAOBase.Fill maps each row. Rows come back ordered by visit date, visit number and
 * ordinal, which keeps the records of one visit together in ordinal order.
 */
using System;
using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDOutpMRDAO：数据访问
    /// </summary>
    public class IHDOutpMRDAO : DAOBase
    {
        public IHDOutpMRDAO(ISession session) : base(session) { }

        /// <summary>
        /// 门诊病历：查询对象给了值的成员作条件，按就诊日期、就诊号、序号
        /// </summary>
        public int GetOutpMRs(IHDOutpMRQry clsOutpMRQry, ref IHDOutpMRList clsListOutpMR)
        {
            // "WHERE 1 = 1" lets every optional filter start with " AND". With all four members
            // null, every outp_mr row is returned.
            StringBuilder sb = new StringBuilder("SELECT * FROM outp_mr WHERE 1 = 1");
            if (clsOutpMRQry.strPatientID != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (clsOutpMRQry.nVisitNO != null)
            {
                sb.Append(" AND visit_no = :visit_no");
            }
            // Unlike the day range in IHDClinicRecDAO, this is exact equality. Any time part in
            // dtVisitDate must match the stored visit_date for a row to be returned.
            if (clsOutpMRQry.dtVisitDate != null)
            {
                sb.Append(" AND visit_date = :visit_date");
            }
            if (clsOutpMRQry.strDoctor != null)
            {
                sb.Append(" AND doctor = :doctor");
            }
            // Each binding check below mirrors a text check above, so every placeholder gets
            // exactly one value.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY visit_date, visit_no, ordinal").ToString());
            if (clsOutpMRQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsOutpMRQry.strPatientID);
            }
            if (clsOutpMRQry.nVisitNO != null)
            {
                clsQuery.SetParam("visit_no", clsOutpMRQry.nVisitNO);
            }
            if (clsOutpMRQry.dtVisitDate != null)
            {
                clsQuery.SetParam("visit_date", clsOutpMRQry.dtVisitDate);
            }
            if (clsOutpMRQry.strDoctor != null)
            {
                clsQuery.SetParam("doctor", clsOutpMRQry.strDoctor);
            }
            // The mapping reads the same eighteen columns that OutpMrDAO.InsertOutpMR writes, so a
            // record inserted there reads back member for member.
            return Fill(clsListOutpMR, clsQuery, clsRow =>
            {
                IHDOutpMR clsOutpMR = new IHDOutpMR();
                clsOutpMR.nVisitNO = ReadInt(clsRow, "visit_no");
                clsOutpMR.strPatientID = ReadString(clsRow, "patient_id");
                clsOutpMR.dtVisitDate = ReadDateTime(clsRow, "visit_date");
                clsOutpMR.strIllnessDesc = ReadString(clsRow, "illness_desc");
                clsOutpMR.strAnamnesis = ReadString(clsRow, "anamnesis");
                clsOutpMR.strSex = ReadString(clsRow, "sex");
                clsOutpMR.strFamilyIll = ReadString(clsRow, "family_ill");
                clsOutpMR.strMarrital = ReadString(clsRow, "marrital");
                clsOutpMR.strIndividual = ReadString(clsRow, "individual");
                clsOutpMR.strMenses = ReadString(clsRow, "menses");
                clsOutpMR.strHistory = ReadString(clsRow, "history");
                clsOutpMR.strBodyExam = ReadString(clsRow, "body_exam");
                clsOutpMR.strDiagDesc = ReadString(clsRow, "diag_desc");
                clsOutpMR.strAdvice = ReadString(clsRow, "advice");
                clsOutpMR.strDoctor = ReadString(clsRow, "doctor");
                clsOutpMR.nOrdinal = ReadInt(clsRow, "ordinal");
                clsOutpMR.strOperationRecord = ReadString(clsRow, "operation_record");
                clsOutpMR.strMedicalRecord = ReadString(clsRow, "medical_record");
                return clsOutpMR;
            });
        }
    }
}
