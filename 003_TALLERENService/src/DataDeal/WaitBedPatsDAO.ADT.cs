using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal
{
    public partial class WaitBedPatsDAO
    {
        /// <summary>
        /// 等床病人行（带等候科室名）
        /// </summary>
        internal static IHDWaitBedPats ReadWaitBedPats(IDictionary r)
        {
            IHDWaitBedPats c = new IHDWaitBedPats();
            c.nWaitNo = N(r, "wait_no");
            c.strPatientID = S(r, "patient_id");
            c.strName = S(r, "name");
            c.strNamePhonetic = S(r, "name_phonetic");
            c.strSex = S(r, "sex");
            c.dtDateOfBirth = DT(r, "date_of_birth");
            c.strIdentity = S(r, "identity");
            c.strChargeType = S(r, "charge_type");
            c.strMailingAddress = S(r, "mailing_address");
            c.strZipCode = S(r, "zip_code");
            c.strContactPerson = S(r, "contact_person");
            c.strContactPhone = S(r, "contact_phone");
            c.strClinicalDiagnosis = S(r, "clinical_diagnosis");
            c.ePatAdmCondition = E<IHDEnumPatAdmCondition>(r, "pat_adm_condition");
            c.strDeptWaitFor = S(r, "dept_wait_for");
            c.strConsultDoctor = S(r, "consult_doctor");
            c.dtRegisterDate = DT(r, "register_date");
            c.dtLastNotingDate = DT(r, "last_noting_date");
            c.nNotifyTimes = N(r, "notify_times");
            c.strBirthPlace = S(r, "birth_place");
            c.strDeptWaitForName = S(r, "dept_name");
            return c;
        }

        private const string COLUMNS = "patient_id = :patient_id, name = :name, name_phonetic = :name_phonetic, sex = :sex,"
            + " date_of_birth = :date_of_birth, identity = :identity, charge_type = :charge_type, mailing_address = :mailing_address,"
            + " zip_code = :zip_code, contact_person = :contact_person, contact_phone = :contact_phone, clinical_diagnosis = :clinical_diagnosis,"
            + " pat_adm_condition = :pat_adm_condition, dept_wait_for = :dept_wait_for, consult_doctor = :consult_doctor,"
            + " register_date = :register_date, last_noting_date = :last_noting_date, notify_times = :notify_times, birth_place = :birth_place";

        private static NHibernate.ISQLQuery Values(NHibernate.ISQLQuery s, IHDWaitBedPats c)
        {
            return s.P("wait_no", c.nWaitNo).P("patient_id", c.strPatientID).P("name", c.strName).P("name_phonetic", c.strNamePhonetic)
                .P("sex", c.strSex).P("date_of_birth", c.dtDateOfBirth).P("identity", c.strIdentity).P("charge_type", c.strChargeType)
                .P("mailing_address", c.strMailingAddress).P("zip_code", c.strZipCode).P("contact_person", c.strContactPerson)
                .P("contact_phone", c.strContactPhone).P("clinical_diagnosis", c.strClinicalDiagnosis).P("pat_adm_condition", c.ePatAdmCondition)
                .P("dept_wait_for", c.strDeptWaitFor).P("consult_doctor", c.strConsultDoctor).P("register_date", c.dtRegisterDate)
                .P("last_noting_date", c.dtLastNotingDate).P("notify_times", c.nNotifyTimes).P("birth_place", c.strBirthPlace);
        }

        /// <summary>
        /// 记一个等床病人，等候号取自序列 wait_no_seq
        /// </summary>
        public int InsertWaitBedPats(IHDWaitBedPats c, ref int nWaitNo)
        {
            nWaitNo = (int)NextVal("wait_no_seq");
            c.nWaitNo = nWaitNo;
            return Execute(Values(Sql("INSERT INTO wait_bed_pats (wait_no, patient_id, name, name_phonetic, sex, date_of_birth, identity,"
                + " charge_type, mailing_address, zip_code, contact_person, contact_phone, clinical_diagnosis, pat_adm_condition, dept_wait_for,"
                + " consult_doctor, register_date, last_noting_date, notify_times, birth_place) VALUES (:wait_no, :patient_id, :name,"
                + " :name_phonetic, :sex, :date_of_birth, :identity, :charge_type, :mailing_address, :zip_code, :contact_person, :contact_phone,"
                + " :clinical_diagnosis, :pat_adm_condition, :dept_wait_for, :consult_doctor, :register_date, :last_noting_date, :notify_times,"
                + " :birth_place)"), c));
        }

        /// <summary>
        /// 按等候号改一个等床病人
        /// </summary>
        public int UpdateWaitBedPats(IHDWaitBedPats c)
        {
            return Execute(Values(Sql("UPDATE wait_bed_pats SET " + COLUMNS + " WHERE wait_no = :wait_no"), c));
        }

        /// <summary>
        /// 删等床病人：给了等候号按号删，否则删该病人的全部
        /// </summary>
        public int DeleteWaitBedPats(IHDWaitBedPatsDeleteQry q)
        {
            string strSql = "DELETE FROM wait_bed_pats WHERE 1 = 1";
            if (q.strPatientId != null) strSql += " AND patient_id = :patient_id";
            if (q.nWaitNo != null) strSql += " AND wait_no = :wait_no";
            NHibernate.ISQLQuery s = Sql(strSql);
            if (q.strPatientId != null) s.P("patient_id", q.strPatientId);
            if (q.nWaitNo != null) s.P("wait_no", q.nWaitNo);
            return Execute(s);
        }
    }
}
