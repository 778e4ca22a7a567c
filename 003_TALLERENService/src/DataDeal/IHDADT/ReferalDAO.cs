/*
 * Maps the referral table to IHDReferral. It inserts a referral with a serial number drawn from a
 * database sequence, updates one by serial number, and searches by the transferring-out patient,
 * visit fields and status. The column, placeholder and SET lists are shared constants, and Values
 * binds every placeholder from the object, so all four must name the same columns. ReadReferral
 * turns each result row back into an object for GetReferral.
 */
using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// ReferalDAO：数据访问
    /// </summary>
    public class ReferalDAO : DAOBase
    {
        public ReferalDAO(ISession session) : base(session) { }

        /// <summary>
        /// Column list for INSERT, starting with serial_no. Its entries must line up one to one, by
        /// position, with PARAMS, because an INSERT pairs columns with values by order. Each column
        /// also needs a matching SetParam in Values and a read in ReadReferral.
        /// </summary>
        private const string COLUMNS = "serial_no, trans_type, trans_out_pid, name, sex, date_of_birth, id_type, id_no, charge_type, insurance_type, insurance_no, trans_out_visit_id, trans_out_outp_id, trans_out_visit_date, trans_out_visit_no, trans_out_dept, trans_out_dept_code, trans_out_hospital, trans_out_hospital_code, diagnosis_desc, trans_out_reason, trans_out_status, trans_apply_time, trans_apply_doc, trans_in_dept, trans_in_dept_code, trans_in_hospital, trans_in_hospital_code, trans_in_pid, trans_in_visit_id, trans_in_outp_id, trans_in_visit_date, trans_in_visit_no, birth_place, citizenship, nation, service_class, designated_policlinic, unit, unit_in_contract";
        /// <summary>
        /// Placeholders in the same order as COLUMNS. Adding a column means adding its placeholder
        /// at the same position, or values land in the wrong columns.
        /// </summary>
        private const string PARAMS = ":serial_no, :trans_type, :trans_out_pid, :name, :sex, :date_of_birth, :id_type, :id_no, :charge_type, :insurance_type, :insurance_no, :trans_out_visit_id, :trans_out_outp_id, :trans_out_visit_date, :trans_out_visit_no, :trans_out_dept, :trans_out_dept_code, :trans_out_hospital, :trans_out_hospital_code, :diagnosis_desc, :trans_out_reason, :trans_out_status, :trans_apply_time, :trans_apply_doc, :trans_in_dept, :trans_in_dept_code, :trans_in_hospital, :trans_in_hospital_code, :trans_in_pid, :trans_in_visit_id, :trans_in_outp_id, :trans_in_visit_date, :trans_in_visit_no, :birth_place, :citizenship, :nation, :service_class, :designated_policlinic, :unit, :unit_in_contract";
        /// <summary>
        /// SET list for UPDATE. It holds every column of COLUMNS except serial_no, which stays the
        /// key in the WHERE clause and is not rewritten.
        /// </summary>
        private const string SETS = "trans_type = :trans_type, trans_out_pid = :trans_out_pid, name = :name, sex = :sex, date_of_birth = :date_of_birth, id_type = :id_type, id_no = :id_no, charge_type = :charge_type, insurance_type = :insurance_type, insurance_no = :insurance_no, trans_out_visit_id = :trans_out_visit_id, trans_out_outp_id = :trans_out_outp_id, trans_out_visit_date = :trans_out_visit_date, trans_out_visit_no = :trans_out_visit_no, trans_out_dept = :trans_out_dept, trans_out_dept_code = :trans_out_dept_code, trans_out_hospital = :trans_out_hospital, trans_out_hospital_code = :trans_out_hospital_code, diagnosis_desc = :diagnosis_desc, trans_out_reason = :trans_out_reason, trans_out_status = :trans_out_status, trans_apply_time = :trans_apply_time, trans_apply_doc = :trans_apply_doc, trans_in_dept = :trans_in_dept, trans_in_dept_code = :trans_in_dept_code, trans_in_hospital = :trans_in_hospital, trans_in_hospital_code = :trans_in_hospital_code, trans_in_pid = :trans_in_pid, trans_in_visit_id = :trans_in_visit_id, trans_in_outp_id = :trans_in_outp_id, trans_in_visit_date = :trans_in_visit_date, trans_in_visit_no = :trans_in_visit_no, birth_place = :birth_place, citizenship = :citizenship, nation = :nation, service_class = :service_class, designated_policlinic = :designated_policlinic, unit = :unit, unit_in_contract = :unit_in_contract";

        /// <summary>
        /// 转诊单行
        /// </summary>
        internal static IHDReferral ReadReferral(IDictionary clsRow)
        {
            // Builds an IHDReferral from one result row by column name, so the column order of
            // SELECT * does not matter. serial_no is read as long, visit ids, outpatient ids and
            // visit numbers as int, and the birth, visit and apply times as DateTime.
            IHDReferral clsReferral = new IHDReferral();
            clsReferral.lSERIAL_NO = ReadLong(clsRow, "serial_no");
            clsReferral.strTRANS_TYPE = ReadString(clsRow, "trans_type");
            clsReferral.strTRANS_OUT_PID = ReadString(clsRow, "trans_out_pid");
            clsReferral.strNAME = ReadString(clsRow, "name");
            clsReferral.strSEX = ReadString(clsRow, "sex");
            clsReferral.dtDATE_OF_BIRTH = ReadDateTime(clsRow, "date_of_birth");
            clsReferral.strID_TYPE = ReadString(clsRow, "id_type");
            clsReferral.strID_NO = ReadString(clsRow, "id_no");
            clsReferral.strCHARGE_TYPE = ReadString(clsRow, "charge_type");
            clsReferral.strINSURANCE_TYPE = ReadString(clsRow, "insurance_type");
            clsReferral.strINSURANCE_NO = ReadString(clsRow, "insurance_no");
            clsReferral.nTRANS_OUT_VISIT_ID = ReadInt(clsRow, "trans_out_visit_id");
            clsReferral.nTRANS_OUT_OUTP_ID = ReadInt(clsRow, "trans_out_outp_id");
            clsReferral.dtTRANS_OUT_VISIT_DATE = ReadDateTime(clsRow, "trans_out_visit_date");
            clsReferral.nTRANS_OUT_VISIT_NO = ReadInt(clsRow, "trans_out_visit_no");
            clsReferral.strTRANS_OUT_DEPT = ReadString(clsRow, "trans_out_dept");
            clsReferral.strTRANS_OUT_DEPT_CODE = ReadString(clsRow, "trans_out_dept_code");
            clsReferral.strTRANS_OUT_HOSPITAL = ReadString(clsRow, "trans_out_hospital");
            clsReferral.strTRANS_OUT_HOSPITAL_CODE = ReadString(clsRow, "trans_out_hospital_code");
            clsReferral.strDIAGNOSIS_DESC = ReadString(clsRow, "diagnosis_desc");
            clsReferral.strTRANS_OUT_REASON = ReadString(clsRow, "trans_out_reason");
            clsReferral.strTRANS_OUT_STATUS = ReadString(clsRow, "trans_out_status");
            clsReferral.dtTRANS_APPLY_TIME = ReadDateTime(clsRow, "trans_apply_time");
            clsReferral.strTRANS_APPLY_DOC = ReadString(clsRow, "trans_apply_doc");
            clsReferral.strTRANS_IN_DEPT = ReadString(clsRow, "trans_in_dept");
            clsReferral.strTRANS_IN_DEPT_CODE = ReadString(clsRow, "trans_in_dept_code");
            clsReferral.strTRANS_IN_HOSPITAL = ReadString(clsRow, "trans_in_hospital");
            clsReferral.strTRANS_IN_HOSPITAL_CODE = ReadString(clsRow, "trans_in_hospital_code");
            clsReferral.strTRANS_IN_PID = ReadString(clsRow, "trans_in_pid");
            clsReferral.nTRANS_IN_VISIT_ID = ReadInt(clsRow, "trans_in_visit_id");
            clsReferral.nTRANS_IN_OUTP_ID = ReadInt(clsRow, "trans_in_outp_id");
            clsReferral.dtTRANS_IN_VISIT_DATE = ReadDateTime(clsRow, "trans_in_visit_date");
            clsReferral.nTRANS_IN_VISIT_NO = ReadInt(clsRow, "trans_in_visit_no");
            clsReferral.strBIRTH_PLACE = ReadString(clsRow, "birth_place");
            clsReferral.strCitizenship = ReadString(clsRow, "citizenship");
            clsReferral.strNation = ReadString(clsRow, "nation");
            clsReferral.strServiceClass = ReadString(clsRow, "service_class");
            clsReferral.strDesignatedPoliclinic = ReadString(clsRow, "designated_policlinic");
            clsReferral.strUnit = ReadString(clsRow, "unit");
            clsReferral.strUnitInContract = ReadString(clsRow, "unit_in_contract");
            return clsReferral;
        }

        /// <summary>
        /// Binds every placeholder from the referral object, serial_no included. INSERT and UPDATE
        /// both use it, and UPDATE needs serial_no for its WHERE clause even though SETS leaves it
        /// out. A placeholder in the statement text with no SetParam here stays unbound, so keep
        /// this list in step with COLUMNS, PARAMS and SETS.
        /// </summary>
        private static ISQLQuery Values(ISQLQuery clsQuery, IHDReferral clsReferral)
        {
            // The chained result is returned so InsertReferral and UpdateReferral can pass it
            // straight to Execute.
            return clsQuery.SetParam("serial_no", clsReferral.lSERIAL_NO)
                .SetParam("trans_type", clsReferral.strTRANS_TYPE)
                .SetParam("trans_out_pid", clsReferral.strTRANS_OUT_PID)
                .SetParam("name", clsReferral.strNAME)
                .SetParam("sex", clsReferral.strSEX)
                .SetParam("date_of_birth", clsReferral.dtDATE_OF_BIRTH)
                .SetParam("id_type", clsReferral.strID_TYPE)
                .SetParam("id_no", clsReferral.strID_NO)
                .SetParam("charge_type", clsReferral.strCHARGE_TYPE)
                .SetParam("insurance_type", clsReferral.strINSURANCE_TYPE)
                .SetParam("insurance_no", clsReferral.strINSURANCE_NO)
                .SetParam("trans_out_visit_id", clsReferral.nTRANS_OUT_VISIT_ID)
                .SetParam("trans_out_outp_id", clsReferral.nTRANS_OUT_OUTP_ID)
                .SetParam("trans_out_visit_date", clsReferral.dtTRANS_OUT_VISIT_DATE)
                .SetParam("trans_out_visit_no", clsReferral.nTRANS_OUT_VISIT_NO)
                .SetParam("trans_out_dept", clsReferral.strTRANS_OUT_DEPT)
                .SetParam("trans_out_dept_code", clsReferral.strTRANS_OUT_DEPT_CODE)
                .SetParam("trans_out_hospital", clsReferral.strTRANS_OUT_HOSPITAL)
                .SetParam("trans_out_hospital_code", clsReferral.strTRANS_OUT_HOSPITAL_CODE)
                .SetParam("diagnosis_desc", clsReferral.strDIAGNOSIS_DESC)
                .SetParam("trans_out_reason", clsReferral.strTRANS_OUT_REASON)
                .SetParam("trans_out_status", clsReferral.strTRANS_OUT_STATUS)
                .SetParam("trans_apply_time", clsReferral.dtTRANS_APPLY_TIME)
                .SetParam("trans_apply_doc", clsReferral.strTRANS_APPLY_DOC)
                .SetParam("trans_in_dept", clsReferral.strTRANS_IN_DEPT)
                .SetParam("trans_in_dept_code", clsReferral.strTRANS_IN_DEPT_CODE)
                .SetParam("trans_in_hospital", clsReferral.strTRANS_IN_HOSPITAL)
                .SetParam("trans_in_hospital_code", clsReferral.strTRANS_IN_HOSPITAL_CODE)
                .SetParam("trans_in_pid", clsReferral.strTRANS_IN_PID)
                .SetParam("trans_in_visit_id", clsReferral.nTRANS_IN_VISIT_ID)
                .SetParam("trans_in_outp_id", clsReferral.nTRANS_IN_OUTP_ID)
                .SetParam("trans_in_visit_date", clsReferral.dtTRANS_IN_VISIT_DATE)
                .SetParam("trans_in_visit_no", clsReferral.nTRANS_IN_VISIT_NO)
                .SetParam("birth_place", clsReferral.strBIRTH_PLACE)
                .SetParam("citizenship", clsReferral.strCitizenship)
                .SetParam("nation", clsReferral.strNation)
                .SetParam("service_class", clsReferral.strServiceClass)
                .SetParam("designated_policlinic", clsReferral.strDesignatedPoliclinic)
                .SetParam("unit", clsReferral.strUnit)
                .SetParam("unit_in_contract", clsReferral.strUnitInContract);
        }

        /// <summary>
        /// 记一张转诊单，流水号取自序列 referral_serial_no_seq
        /// </summary>
        public int InsertReferral(IHDReferral clsReferral)
        {
            // The next sequence value is written into the caller's object before Values runs,
            // because Values reads lSERIAL_NO for the serial_no placeholder. Afterwards the
            // caller's object holds the new serial number, and any number it carried before is
            // replaced.
            clsReferral.lSERIAL_NO = NextVal("referral_serial_no_seq");
            // COLUMNS and PARAMS are joined into one statement, such as "INSERT INTO referral
            // (serial_no, trans_type, ...) VALUES (:serial_no, :trans_type, ...)".
            return Execute(Values(Sql("INSERT INTO referral (" + COLUMNS + ") VALUES (" + PARAMS + ")"), clsReferral));
        }

        /// <summary>
        /// 按流水号改一张转诊单
        /// </summary>
        public int UpdateReferral(IHDReferral clsReferral)
        {
            // Every column except serial_no is overwritten from the object, so whatever an unset
            // field holds replaces the stored value too. A serial number with no matching row
            // changes nothing.
            return Execute(Values(Sql("UPDATE referral SET " + SETS + " WHERE serial_no = :serial_no"), clsReferral));
        }

        /// <summary>
        /// 按转出方病人ID、住院次、就诊日期与序号、转出状态查转诊单
        /// </summary>
        public int GetReferral(IHDReferralQry clsReferralQry, ref IHDReferralList clsListReferral)
        {
            // WHERE 1 = 1 lets each optional filter begin with AND, so a query object with every
            // field null returns the whole table sorted by serial number.
            StringBuilder sb = new StringBuilder("SELECT * FROM referral WHERE 1 = 1");
            // Each filter is tested twice: once here to add its condition to the text and once
            // below to bind its value. The two tests must stay identical so that no placeholder is
            // left without a value.
            if (clsReferralQry.strTRANS_OUT_PID != null)
            {
                sb.Append(" AND trans_out_pid = :trans_out_pid");
            }
            if (clsReferralQry.nTRANS_OUT_VISIT_ID != null)
            {
                sb.Append(" AND trans_out_visit_id = :trans_out_visit_id");
            }
            // The visit date is compared for equality rather than as a range, so only rows holding
            // exactly that stored value match.
            if (clsReferralQry.dtTRANS_OUT_VISIT_DATE != null)
            {
                sb.Append(" AND trans_out_visit_date = :trans_out_visit_date");
            }
            if (clsReferralQry.nTRANS_OUT_VISIT_NO != null)
            {
                sb.Append(" AND trans_out_visit_no = :trans_out_visit_no");
            }
            if (clsReferralQry.strTRANS_OUT_STATUS != null)
            {
                sb.Append(" AND trans_out_status = :trans_out_status");
            }
            // With only strTRANS_OUT_PID = "P001" and nTRANS_OUT_VISIT_ID = 2 set, the text
            // becomes "SELECT * FROM referral WHERE 1 = 1 AND trans_out_pid = :trans_out_pid AND
            // trans_out_visit_id = :trans_out_visit_id ORDER BY serial_no", and exactly those two
            // values are bound below.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY serial_no").ToString());
            if (clsReferralQry.strTRANS_OUT_PID != null)
            {
                clsQuery.SetParam("trans_out_pid", clsReferralQry.strTRANS_OUT_PID);
            }
            if (clsReferralQry.nTRANS_OUT_VISIT_ID != null)
            {
                clsQuery.SetParam("trans_out_visit_id", clsReferralQry.nTRANS_OUT_VISIT_ID);
            }
            if (clsReferralQry.dtTRANS_OUT_VISIT_DATE != null)
            {
                clsQuery.SetParam("trans_out_visit_date", clsReferralQry.dtTRANS_OUT_VISIT_DATE);
            }
            if (clsReferralQry.nTRANS_OUT_VISIT_NO != null)
            {
                clsQuery.SetParam("trans_out_visit_no", clsReferralQry.nTRANS_OUT_VISIT_NO);
            }
            if (clsReferralQry.strTRANS_OUT_STATUS != null)
            {
                clsQuery.SetParam("trans_out_status", clsReferralQry.strTRANS_OUT_STATUS);
            }
            // Each row is turned into an IHDReferral by ReadReferral and handed, with the caller's
            // list, to Fill, whose return value is passed back.
            return Fill(clsListReferral, clsQuery, clsRow => ReadReferral(clsRow));
        }
    }
}
