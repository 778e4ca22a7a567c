/*
 * Maps, inserts, updates and deletes rows of wait_bed_pats, the patients waiting for a bed.
 * ReadWaitBedPats turns one result row into an IHDWaitBedPats and is internal static, so other
 * queries can reuse it. COLUMNS and Values share one parameter set between the insert and the
 * update. The insert draws its wait number from a database sequence before writing, and deletion
 * builds its conditions from whichever of patient ID and wait number are given.
 */
using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal
{
    /// <summary>
    /// WaitBedPatsDAO：数据访问
    /// </summary>
    public class WaitBedPatsDAO : DAOBase
    {
        public WaitBedPatsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 等床病人行（带等候科室名）
        /// </summary>
        internal static IHDWaitBedPats ReadWaitBedPats(IDictionary clsRow)
        {
            IHDWaitBedPats clsWaitBedPats = new IHDWaitBedPats();
            clsWaitBedPats.nWaitNo = ReadInt(clsRow, "wait_no");
            clsWaitBedPats.strPatientID = ReadString(clsRow, "patient_id");
            clsWaitBedPats.strName = ReadString(clsRow, "name");
            clsWaitBedPats.strNamePhonetic = ReadString(clsRow, "name_phonetic");
            clsWaitBedPats.strSex = ReadString(clsRow, "sex");
            clsWaitBedPats.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
            clsWaitBedPats.strIdentity = ReadString(clsRow, "identity");
            clsWaitBedPats.strChargeType = ReadString(clsRow, "charge_type");
            clsWaitBedPats.strMailingAddress = ReadString(clsRow, "mailing_address");
            clsWaitBedPats.strZipCode = ReadString(clsRow, "zip_code");
            clsWaitBedPats.strContactPerson = ReadString(clsRow, "contact_person");
            clsWaitBedPats.strContactPhone = ReadString(clsRow, "contact_phone");
            clsWaitBedPats.strClinicalDiagnosis = ReadString(clsRow, "clinical_diagnosis");
            clsWaitBedPats.ePatAdmCondition = ReadEnum<IHDEnumPatAdmCondition>(clsRow, "pat_adm_condition");
            clsWaitBedPats.strDeptWaitFor = ReadString(clsRow, "dept_wait_for");
            clsWaitBedPats.strConsultDoctor = ReadString(clsRow, "consult_doctor");
            clsWaitBedPats.dtRegisterDate = ReadDateTime(clsRow, "register_date");
            clsWaitBedPats.dtLastNotingDate = ReadDateTime(clsRow, "last_noting_date");
            clsWaitBedPats.nNotifyTimes = ReadInt(clsRow, "notify_times");
            clsWaitBedPats.strBirthPlace = ReadString(clsRow, "birth_place");
            clsWaitBedPats.strDeptWaitForName = ReadString(clsRow, "dept_name");
            return clsWaitBedPats;
        }

        /// <summary>
        /// SET list for the update: every column except wait_no, which stays the key in the WHERE
        /// clause. Each :name here needs a matching SetParam in Values.
        /// </summary>
        private const string COLUMNS = "patient_id = :patient_id, name = :name, name_phonetic = :name_phonetic, sex = :sex,"
            + " date_of_birth = :date_of_birth, identity = :identity, charge_type = :charge_type, mailing_address = :mailing_address,"
            + " zip_code = :zip_code, contact_person = :contact_person, contact_phone = :contact_phone, clinical_diagnosis = :clinical_diagnosis,"
            + " pat_adm_condition = :pat_adm_condition, dept_wait_for = :dept_wait_for, consult_doctor = :consult_doctor,"
            + " register_date = :register_date, last_noting_date = :last_noting_date, notify_times = :notify_times, birth_place = :birth_place";

        /// <summary>
        /// Binds all twenty parameters, wait_no included. The same method therefore serves the
        /// insert, which writes wait_no, and the update, which matches on it.
        /// </summary>
        private static NHibernate.ISQLQuery Values(NHibernate.ISQLQuery clsQuery, IHDWaitBedPats clsWaitBedPats)
        {
            return clsQuery.SetParam("wait_no", clsWaitBedPats.nWaitNo).SetParam("patient_id", clsWaitBedPats.strPatientID).SetParam("name", clsWaitBedPats.strName).SetParam("name_phonetic", clsWaitBedPats.strNamePhonetic)
                .SetParam("sex", clsWaitBedPats.strSex).SetParam("date_of_birth", clsWaitBedPats.dtDateOfBirth).SetParam("identity", clsWaitBedPats.strIdentity).SetParam("charge_type", clsWaitBedPats.strChargeType)
                .SetParam("mailing_address", clsWaitBedPats.strMailingAddress).SetParam("zip_code", clsWaitBedPats.strZipCode).SetParam("contact_person", clsWaitBedPats.strContactPerson)
                .SetParam("contact_phone", clsWaitBedPats.strContactPhone).SetParam("clinical_diagnosis", clsWaitBedPats.strClinicalDiagnosis).SetParam("pat_adm_condition", clsWaitBedPats.ePatAdmCondition)
                .SetParam("dept_wait_for", clsWaitBedPats.strDeptWaitFor).SetParam("consult_doctor", clsWaitBedPats.strConsultDoctor).SetParam("register_date", clsWaitBedPats.dtRegisterDate)
                .SetParam("last_noting_date", clsWaitBedPats.dtLastNotingDate).SetParam("notify_times", clsWaitBedPats.nNotifyTimes).SetParam("birth_place", clsWaitBedPats.strBirthPlace);
        }

        /// <summary>
        /// 记一个等床病人，等候号取自序列 wait_no_seq
        /// </summary>
        public int InsertWaitBedPats(IHDWaitBedPats clsWaitBedPats, ref int nWaitNo)
        {
            // The sequence value is taken before the insert, so the caller gets the new number
            // through nWaitNo. If the insert then fails, the number is not reused, because
            // PostgreSQL sequences do not roll back.
            nWaitNo = (int)NextVal("wait_no_seq");
            // Storing the number in the object before Values runs makes :wait_no carry the new
            // key.
            clsWaitBedPats.nWaitNo = nWaitNo;
            return Execute(Values(Sql("INSERT INTO wait_bed_pats (wait_no, patient_id, name, name_phonetic, sex, date_of_birth, identity,"
                + " charge_type, mailing_address, zip_code, contact_person, contact_phone, clinical_diagnosis, pat_adm_condition, dept_wait_for,"
                + " consult_doctor, register_date, last_noting_date, notify_times, birth_place) VALUES (:wait_no, :patient_id, :name,"
                + " :name_phonetic, :sex, :date_of_birth, :identity, :charge_type, :mailing_address, :zip_code, :contact_person, :contact_phone,"
                + " :clinical_diagnosis, :pat_adm_condition, :dept_wait_for, :consult_doctor, :register_date, :last_noting_date, :notify_times,"
                + " :birth_place)"), clsWaitBedPats));
        }

        /// <summary>
        /// 按等候号改一个等床病人
        /// </summary>
        public int UpdateWaitBedPats(IHDWaitBedPats clsWaitBedPats)
        {
            // Changes every column except wait_no on the row with that wait number; an unknown
            // number updates no rows.
            return Execute(Values(Sql("UPDATE wait_bed_pats SET " + COLUMNS + " WHERE wait_no = :wait_no"), clsWaitBedPats));
        }

        /// <summary>
        /// 删等床病人：给了等候号按号删，否则删该病人的全部
        /// </summary>
        public int DeleteWaitBedPats(IHDWaitBedPatsDeleteQry clsWaitBedPatsDeleteQry)
        {
            // A condition is appended only for each field that is given. With both fields set, a
            // row must match the patient and the number. With only strPatientId set, all of that
            // patient's rows are deleted.
            string strSql = "DELETE FROM wait_bed_pats WHERE 1 = 1";
            if (clsWaitBedPatsDeleteQry.strPatientId != null)
            {
                strSql += " AND patient_id = :patient_id";
            }
            if (clsWaitBedPatsDeleteQry.nWaitNo != null)
            {
                strSql += " AND wait_no = :wait_no";
            }
            // The binding repeats the same two tests, so each appended condition gets its value;
            // the two blocks must stay in step.
            NHibernate.ISQLQuery clsQuery = Sql(strSql);
            if (clsWaitBedPatsDeleteQry.strPatientId != null)
            {
                clsQuery.SetParam("patient_id", clsWaitBedPatsDeleteQry.strPatientId);
            }
            if (clsWaitBedPatsDeleteQry.nWaitNo != null)
            {
                clsQuery.SetParam("wait_no", clsWaitBedPatsDeleteQry.nWaitNo);
            }
            return Execute(clsQuery);
        }
    }
}
