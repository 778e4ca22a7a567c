using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class ReferalDAO
    {
        private const string COLUMNS = "serial_no, trans_type, trans_out_pid, name, sex, date_of_birth, id_type, id_no, charge_type, insurance_type, insurance_no, trans_out_visit_id, trans_out_outp_id, trans_out_visit_date, trans_out_visit_no, trans_out_dept, trans_out_dept_code, trans_out_hospital, trans_out_hospital_code, diagnosis_desc, trans_out_reason, trans_out_status, trans_apply_time, trans_apply_doc, trans_in_dept, trans_in_dept_code, trans_in_hospital, trans_in_hospital_code, trans_in_pid, trans_in_visit_id, trans_in_outp_id, trans_in_visit_date, trans_in_visit_no, birth_place, citizenship, nation, service_class, designated_policlinic, unit, unit_in_contract";
        private const string PARAMS = ":serial_no, :trans_type, :trans_out_pid, :name, :sex, :date_of_birth, :id_type, :id_no, :charge_type, :insurance_type, :insurance_no, :trans_out_visit_id, :trans_out_outp_id, :trans_out_visit_date, :trans_out_visit_no, :trans_out_dept, :trans_out_dept_code, :trans_out_hospital, :trans_out_hospital_code, :diagnosis_desc, :trans_out_reason, :trans_out_status, :trans_apply_time, :trans_apply_doc, :trans_in_dept, :trans_in_dept_code, :trans_in_hospital, :trans_in_hospital_code, :trans_in_pid, :trans_in_visit_id, :trans_in_outp_id, :trans_in_visit_date, :trans_in_visit_no, :birth_place, :citizenship, :nation, :service_class, :designated_policlinic, :unit, :unit_in_contract";
        private const string SETS = "trans_type = :trans_type, trans_out_pid = :trans_out_pid, name = :name, sex = :sex, date_of_birth = :date_of_birth, id_type = :id_type, id_no = :id_no, charge_type = :charge_type, insurance_type = :insurance_type, insurance_no = :insurance_no, trans_out_visit_id = :trans_out_visit_id, trans_out_outp_id = :trans_out_outp_id, trans_out_visit_date = :trans_out_visit_date, trans_out_visit_no = :trans_out_visit_no, trans_out_dept = :trans_out_dept, trans_out_dept_code = :trans_out_dept_code, trans_out_hospital = :trans_out_hospital, trans_out_hospital_code = :trans_out_hospital_code, diagnosis_desc = :diagnosis_desc, trans_out_reason = :trans_out_reason, trans_out_status = :trans_out_status, trans_apply_time = :trans_apply_time, trans_apply_doc = :trans_apply_doc, trans_in_dept = :trans_in_dept, trans_in_dept_code = :trans_in_dept_code, trans_in_hospital = :trans_in_hospital, trans_in_hospital_code = :trans_in_hospital_code, trans_in_pid = :trans_in_pid, trans_in_visit_id = :trans_in_visit_id, trans_in_outp_id = :trans_in_outp_id, trans_in_visit_date = :trans_in_visit_date, trans_in_visit_no = :trans_in_visit_no, birth_place = :birth_place, citizenship = :citizenship, nation = :nation, service_class = :service_class, designated_policlinic = :designated_policlinic, unit = :unit, unit_in_contract = :unit_in_contract";

        /// <summary>
        /// 转诊单行
        /// </summary>
        internal static IHDReferral ReadReferral(IDictionary r)
        {
            IHDReferral c = new IHDReferral();
            c.lSERIAL_NO = L(r, "serial_no");
            c.strTRANS_TYPE = S(r, "trans_type");
            c.strTRANS_OUT_PID = S(r, "trans_out_pid");
            c.strNAME = S(r, "name");
            c.strSEX = S(r, "sex");
            c.dtDATE_OF_BIRTH = DT(r, "date_of_birth");
            c.strID_TYPE = S(r, "id_type");
            c.strID_NO = S(r, "id_no");
            c.strCHARGE_TYPE = S(r, "charge_type");
            c.strINSURANCE_TYPE = S(r, "insurance_type");
            c.strINSURANCE_NO = S(r, "insurance_no");
            c.nTRANS_OUT_VISIT_ID = N(r, "trans_out_visit_id");
            c.nTRANS_OUT_OUTP_ID = N(r, "trans_out_outp_id");
            c.dtTRANS_OUT_VISIT_DATE = DT(r, "trans_out_visit_date");
            c.nTRANS_OUT_VISIT_NO = N(r, "trans_out_visit_no");
            c.strTRANS_OUT_DEPT = S(r, "trans_out_dept");
            c.strTRANS_OUT_DEPT_CODE = S(r, "trans_out_dept_code");
            c.strTRANS_OUT_HOSPITAL = S(r, "trans_out_hospital");
            c.strTRANS_OUT_HOSPITAL_CODE = S(r, "trans_out_hospital_code");
            c.strDIAGNOSIS_DESC = S(r, "diagnosis_desc");
            c.strTRANS_OUT_REASON = S(r, "trans_out_reason");
            c.strTRANS_OUT_STATUS = S(r, "trans_out_status");
            c.dtTRANS_APPLY_TIME = DT(r, "trans_apply_time");
            c.strTRANS_APPLY_DOC = S(r, "trans_apply_doc");
            c.strTRANS_IN_DEPT = S(r, "trans_in_dept");
            c.strTRANS_IN_DEPT_CODE = S(r, "trans_in_dept_code");
            c.strTRANS_IN_HOSPITAL = S(r, "trans_in_hospital");
            c.strTRANS_IN_HOSPITAL_CODE = S(r, "trans_in_hospital_code");
            c.strTRANS_IN_PID = S(r, "trans_in_pid");
            c.nTRANS_IN_VISIT_ID = N(r, "trans_in_visit_id");
            c.nTRANS_IN_OUTP_ID = N(r, "trans_in_outp_id");
            c.dtTRANS_IN_VISIT_DATE = DT(r, "trans_in_visit_date");
            c.nTRANS_IN_VISIT_NO = N(r, "trans_in_visit_no");
            c.strBIRTH_PLACE = S(r, "birth_place");
            c.strCitizenship = S(r, "citizenship");
            c.strNation = S(r, "nation");
            c.strServiceClass = S(r, "service_class");
            c.strDesignatedPoliclinic = S(r, "designated_policlinic");
            c.strUnit = S(r, "unit");
            c.strUnitInContract = S(r, "unit_in_contract");
            return c;
        }

        private static ISQLQuery Values(ISQLQuery s, IHDReferral c)
        {
            return s.P("serial_no", c.lSERIAL_NO)
                .P("trans_type", c.strTRANS_TYPE)
                .P("trans_out_pid", c.strTRANS_OUT_PID)
                .P("name", c.strNAME)
                .P("sex", c.strSEX)
                .P("date_of_birth", c.dtDATE_OF_BIRTH)
                .P("id_type", c.strID_TYPE)
                .P("id_no", c.strID_NO)
                .P("charge_type", c.strCHARGE_TYPE)
                .P("insurance_type", c.strINSURANCE_TYPE)
                .P("insurance_no", c.strINSURANCE_NO)
                .P("trans_out_visit_id", c.nTRANS_OUT_VISIT_ID)
                .P("trans_out_outp_id", c.nTRANS_OUT_OUTP_ID)
                .P("trans_out_visit_date", c.dtTRANS_OUT_VISIT_DATE)
                .P("trans_out_visit_no", c.nTRANS_OUT_VISIT_NO)
                .P("trans_out_dept", c.strTRANS_OUT_DEPT)
                .P("trans_out_dept_code", c.strTRANS_OUT_DEPT_CODE)
                .P("trans_out_hospital", c.strTRANS_OUT_HOSPITAL)
                .P("trans_out_hospital_code", c.strTRANS_OUT_HOSPITAL_CODE)
                .P("diagnosis_desc", c.strDIAGNOSIS_DESC)
                .P("trans_out_reason", c.strTRANS_OUT_REASON)
                .P("trans_out_status", c.strTRANS_OUT_STATUS)
                .P("trans_apply_time", c.dtTRANS_APPLY_TIME)
                .P("trans_apply_doc", c.strTRANS_APPLY_DOC)
                .P("trans_in_dept", c.strTRANS_IN_DEPT)
                .P("trans_in_dept_code", c.strTRANS_IN_DEPT_CODE)
                .P("trans_in_hospital", c.strTRANS_IN_HOSPITAL)
                .P("trans_in_hospital_code", c.strTRANS_IN_HOSPITAL_CODE)
                .P("trans_in_pid", c.strTRANS_IN_PID)
                .P("trans_in_visit_id", c.nTRANS_IN_VISIT_ID)
                .P("trans_in_outp_id", c.nTRANS_IN_OUTP_ID)
                .P("trans_in_visit_date", c.dtTRANS_IN_VISIT_DATE)
                .P("trans_in_visit_no", c.nTRANS_IN_VISIT_NO)
                .P("birth_place", c.strBIRTH_PLACE)
                .P("citizenship", c.strCitizenship)
                .P("nation", c.strNation)
                .P("service_class", c.strServiceClass)
                .P("designated_policlinic", c.strDesignatedPoliclinic)
                .P("unit", c.strUnit)
                .P("unit_in_contract", c.strUnitInContract);
        }

        /// <summary>
        /// 记一张转诊单，流水号取自序列 referral_serial_no_seq
        /// </summary>
        public int InsertReferral(IHDReferral c)
        {
            c.lSERIAL_NO = NextVal("referral_serial_no_seq");
            return Execute(Values(Sql("INSERT INTO referral (" + COLUMNS + ") VALUES (" + PARAMS + ")"), c));
        }

        /// <summary>
        /// 按流水号改一张转诊单
        /// </summary>
        public int UpdateReferral(IHDReferral c)
        {
            return Execute(Values(Sql("UPDATE referral SET " + SETS + " WHERE serial_no = :serial_no"), c));
        }

        /// <summary>
        /// 按转出方病人ID、住院次、就诊日期与序号、转出状态查转诊单
        /// </summary>
        public int GetReferral(IHDReferralQry q, ref IHDReferralList clsListReferral)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM referral WHERE 1 = 1");
            if (q.strTRANS_OUT_PID != null) sb.Append(" AND trans_out_pid = :trans_out_pid");
            if (q.nTRANS_OUT_VISIT_ID != null) sb.Append(" AND trans_out_visit_id = :trans_out_visit_id");
            if (q.dtTRANS_OUT_VISIT_DATE != null) sb.Append(" AND trans_out_visit_date = :trans_out_visit_date");
            if (q.nTRANS_OUT_VISIT_NO != null) sb.Append(" AND trans_out_visit_no = :trans_out_visit_no");
            if (q.strTRANS_OUT_STATUS != null) sb.Append(" AND trans_out_status = :trans_out_status");
            ISQLQuery s = Sql(sb.Append(" ORDER BY serial_no").ToString());
            if (q.strTRANS_OUT_PID != null) s.P("trans_out_pid", q.strTRANS_OUT_PID);
            if (q.nTRANS_OUT_VISIT_ID != null) s.P("trans_out_visit_id", q.nTRANS_OUT_VISIT_ID);
            if (q.dtTRANS_OUT_VISIT_DATE != null) s.P("trans_out_visit_date", q.dtTRANS_OUT_VISIT_DATE);
            if (q.nTRANS_OUT_VISIT_NO != null) s.P("trans_out_visit_no", q.nTRANS_OUT_VISIT_NO);
            if (q.strTRANS_OUT_STATUS != null) s.P("trans_out_status", q.strTRANS_OUT_STATUS);
            return Fill(clsListReferral, s, r => ReadReferral(r));
        }
    }
}
