using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatsInHospitalDAO
    {
        /// <summary>
        /// 改在院记录（按病人ID与住院次数）
        /// </summary>
        public int UpdateInPatBasicInfo(IHDInPatBasicInfo c)
        {
            return Execute(Sql("UPDATE pats_in_hospital SET ward_code = :ward_code, dept_code = :dept_code, bed_no = :bed_no,"
                + " adm_ward_date_time = :adm_ward_date_time, diagnosis = :diagnosis, patient_condition = :patient_condition,"
                + " nursing_class = :nursing_class, operating_date = :operating_date, doctor_in_charge = :doctor_in_charge,"
                + " prepayments = :prepayments, total_costs = :total_costs, total_charges = :total_charges, admission_date_time ="
                + " :admission_date_time, billing_date_time = :billing_date_time"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .P("ward_code", c.strWardCode).P("dept_code", c.strDeptCode).P("bed_no", c.nBedNo)
                .P("adm_ward_date_time", c.dtAdmWardDateTime).P("diagnosis", c.strDiagnosis).P("patient_condition", c.ePatCondition)
                .P("nursing_class", c.eNursingClass).P("operating_date", c.dtOperatingDate).P("doctor_in_charge", c.strDoctorInCharge)
                .P("prepayments", c.dPrepayments).P("total_costs", c.dTotalCosts).P("total_charges", c.dTotalCharges)
                .P("admission_date_time", c.dtAdmissionDateTime).P("billing_date_time", c.dtBillingDateTime)
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID));
        }

        /// <summary>
        /// 按科室（及经治医生）建在院病人查询
        /// </summary>
        private ISQLQuery DeptQuery(string strSelect, string strDoctor, string strDeptCode, string strTail)
        {
            StringBuilder sb = new StringBuilder(strSelect + " WHERE h.dept_code = :dept_code");
            if (strDoctor != null) sb.Append(" AND h.doctor_in_charge = :doctor");
            ISQLQuery s = Sql(sb.Append(strTail).ToString()).P("dept_code", strDeptCode);
            if (strDoctor != null) s.P("doctor", strDoctor);
            return s;
        }

        /// <summary>
        /// 科室（经治医生）的在院病人
        /// </summary>
        public int GetPatientInfoList(string strDoctor, string strDeptCode, ref IHDINPatientInfoList clsList)
        {
            ISQLQuery s = DeptQuery("SELECT h.*, m.name, m.sex, m.mailing_address, m.date_of_birth, m.charge_type,"
                + " CAST(date_part('year', age(m.date_of_birth)) AS integer) AS age FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id",
                strDoctor, strDeptCode, " ORDER BY h.bed_no, h.patient_id");
            return Fill(clsList, s, r =>
            {
                IHDINPatientInfo c = new IHDINPatientInfo();
                c.strPatientID = S(r, "patient_id");
                c.nVisitID = N(r, "visit_id");
                c.strWardCode = S(r, "ward_code");
                c.strDeptCode = S(r, "dept_code");
                c.nBedNo = N(r, "bed_no");
                c.dtAdmWardDateTime = DT(r, "adm_ward_date_time");
                c.strDiagnosis = S(r, "diagnosis");
                c.ePatCondition = E<IHDEnumPatientStatus>(r, "patient_condition");
                c.eNursingClass = E<IHDEnumNursingClass>(r, "nursing_class");
                c.dtOperatingDate = DT(r, "operating_date");
                c.strDoctorInCharge = S(r, "doctor_in_charge");
                c.dPrepayments = D(r, "prepayments");
                c.dTotalCosts = D(r, "total_costs");
                c.dTotalCharges = D(r, "total_charges");
                c.dtAdmissionDateTime = DT(r, "admission_date_time");
                c.dtBillingDateTime = DT(r, "billing_date_time");
                c.strName = S(r, "name");
                c.strSex = S(r, "sex");
                c.strMailingAddress = S(r, "mailing_address");
                c.dtBirthDate = DT(r, "date_of_birth");
                c.strChargeType = S(r, "charge_type");
                c.nAge = N(r, "age");
                return c;
            });
        }

        /// <summary>
        /// 科室在院病人数的汇总：全部、本医生、今日入院、今日手术、各护理等级、各病情
        /// </summary>
        public int GetConCount(string strDoctor, string strDeptCode, ref IHDCountInfoList clsList)
        {
            ISQLQuery s = Sql("SELECT count(*) AS inp_all, count(*) FILTER (WHERE h.doctor_in_charge = :doctor) AS pat_con,"
                + " count(*) FILTER (WHERE CAST(h.admission_date_time AS date) = CURRENT_DATE) AS adtr_con,"
                + " count(*) FILTER (WHERE CAST(h.operating_date AS date) = CURRENT_DATE) AS surg_con,"
                + " count(*) FILTER (WHERE h.nursing_class = :hlt) AS hlt_con, count(*) FILTER (WHERE h.nursing_class = :hld) AS hld_con,"
                + " count(*) FILTER (WHERE h.nursing_class = :hlz) AS hlz_con, count(*) FILTER (WHERE h.nursing_class = :hlx) AS hlx_con,"
                + " count(*) FILTER (WHERE h.patient_condition = :con_w) AS con_w, count(*) FILTER (WHERE h.patient_condition = :con_z) AS con_z,"
                + " count(*) FILTER (WHERE h.patient_condition = :con_p) AS con_p FROM pats_in_hospital h WHERE h.dept_code = :dept_code")
                .P("doctor", strDoctor).P("dept_code", strDeptCode)
                .P("hlt", IHDEnumNursingClass.SPECIAL_CLASS).P("hld", IHDEnumNursingClass.FIRST_CLASS)
                .P("hlz", IHDEnumNursingClass.SECOND_CLASS).P("hlx", IHDEnumNursingClass.THIRD_CLASS)
                .P("con_w", IHDEnumPatientStatus.DANGER).P("con_z", IHDEnumPatientStatus.INTENSIVE).P("con_p", IHDEnumPatientStatus.NORMAL);
            return Fill(clsList, s, r =>
            {
                IHDCountInfo c = new IHDCountInfo();
                c.strFlag = strDeptCode;
                c.nInpAll = N(r, "inp_all");
                c.nPatCon = N(r, "pat_con");
                c.nADTRCon = N(r, "adtr_con");
                c.nSURGCon = N(r, "surg_con");
                c.nHLTCon = N(r, "hlt_con");
                c.nHLDCon = N(r, "hld_con");
                c.nHLZCon = N(r, "hlz_con");
                c.nHLXCon = N(r, "hlx_con");
                c.nConW = N(r, "con_w");
                c.nConZ = N(r, "con_z");
                c.nConP = N(r, "con_p");
                return c;
            });
        }

        /// <summary>
        /// 按床号与病区取在院病人ID
        /// </summary>
        public int GetInHospitalPatientID(int nBedNo, string strWardCode, ref string strPatientID)
        {
            IList list = Sql("SELECT patient_id FROM pats_in_hospital WHERE bed_no = :bed_no AND ward_code = :ward_code")
                .P("bed_no", nBedNo).P("ward_code", strWardCode).List();
            if (list.Count > 0)
            {
                strPatientID = (string)list[0];
            }
            return list.Count;
        }
    }
}
