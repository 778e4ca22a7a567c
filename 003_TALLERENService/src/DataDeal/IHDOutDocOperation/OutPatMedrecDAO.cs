/*
 * Stores outpatient medical records in outp_medrec, keyed by patient ID and outpatient visit
 * number, and department record templates in disease_dict, keyed by department code and disease
 * name. Record rows are read out through ReadMedrec and written through BindMedrec, which binds
 * every column by name. This lets the INSERT and the UPDATE built on MEDREC_SET share one binder.
 * The template methods bind their few parameters inline, and each method returns an int taken from
 * Select's row count, Execute or Fill.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutPatMedrecDAO：数据访问
    /// </summary>
    public class OutPatMedrecDAO : DAOBase
    {
        public OutPatMedrecDAO(ISession session) : base(session) { }

        /// <summary>
        /// The SET list covers the eleven non-key columns. patient_id and outp_id are left out
        /// because the UPDATE uses them in its WHERE. Its parameter names match the ones BindMedrec
        /// binds, so adding a column means changing both.
        /// </summary>
        private const string MEDREC_SET = "visit_date = :visit_date, visit_time = :visit_time, symptom = :symptom, result = :result, diag_name = :diag_name,"
            + " doctor = :doctor, dept = :dept, notes = :notes, admit_dept = :admit_dept, patient_condition = :patient_condition, sicken_date = :sicken_date";

        /// <summary>
        /// Maps one outp_medrec row to IHDOutpMedrec. GetPatMedrec uses it for a single row, and
        /// GetPatMedrecList uses it as the row mapper.
        /// </summary>
        private static IHDOutpMedrec ReadMedrec(IDictionary clsRow)
        {
            IHDOutpMedrec cls = new IHDOutpMedrec();
            cls.strPatientId = ReadString(clsRow, "patient_id");
            cls.nOutpId = ReadInt(clsRow, "outp_id");
            cls.dtVisitDate = ReadDateTime(clsRow, "visit_date");
            cls.strVisitTime = ReadString(clsRow, "visit_time");
            cls.strSymptom = ReadString(clsRow, "symptom");
            cls.strResult = ReadString(clsRow, "result");
            cls.strDiagName = ReadString(clsRow, "diag_name");
            cls.strDoctor = ReadString(clsRow, "doctor");
            cls.strDept = ReadString(clsRow, "dept");
            cls.strNotes = ReadString(clsRow, "notes");
            cls.strAdmitDept = ReadString(clsRow, "admit_dept");
            cls.strPatientCondition = ReadString(clsRow, "patient_condition");
            cls.dtSickenDate = ReadDateTime(clsRow, "sicken_date");
            return cls;
        }

        /// <summary>
        /// Binds all thirteen columns by name. The INSERT text uses each name, and so does the
        /// UPDATE, through MEDREC_SET plus its two key placeholders.
        /// </summary>
        private NHibernate.ISQLQuery BindMedrec(string strSql, IHDOutpMedrec clsOutpMedrec)
        {
            return Sql(strSql).SetParam("patient_id", clsOutpMedrec.strPatientId).SetParam("outp_id", clsOutpMedrec.nOutpId).SetParam("visit_date", clsOutpMedrec.dtVisitDate).SetParam("visit_time", clsOutpMedrec.strVisitTime)
                .SetParam("symptom", clsOutpMedrec.strSymptom).SetParam("result", clsOutpMedrec.strResult).SetParam("diag_name", clsOutpMedrec.strDiagName).SetParam("doctor", clsOutpMedrec.strDoctor).SetParam("dept", clsOutpMedrec.strDept)
                .SetParam("notes", clsOutpMedrec.strNotes).SetParam("admit_dept", clsOutpMedrec.strAdmitDept).SetParam("patient_condition", clsOutpMedrec.strPatientCondition).SetParam("sicken_date", clsOutpMedrec.dtSickenDate);
        }

        /// <summary>
        /// 病人某次门诊的病历
        /// </summary>
        public int GetPatMedrec(string strPatientId, int nOutpId, ref IHDOutpMedrec clsOutpMedrec)
        {
            // Returns the number of matching rows. A count of 0 leaves clsOutpMedrec as the caller
            // passed it; for any count above 0, only the first row is read.
            IList<IDictionary> list = Select(Sql("SELECT * FROM outp_medrec WHERE patient_id = :patient_id AND outp_id = :outp_id")
                .SetParam("patient_id", strPatientId).SetParam("outp_id", nOutpId));
            if (list.Count > 0)
            {
                clsOutpMedrec = ReadMedrec(list[0]);
            }
            return list.Count;
        }

        /// <summary>
        /// 插入门诊病历
        /// </summary>
        public int InsertPatMedrec(IHDOutpMedrec clsOutpMedrec)
        {
            return Execute(BindMedrec("INSERT INTO outp_medrec (patient_id, outp_id, visit_date, visit_time, symptom, result, diag_name, doctor, dept, notes,"
                + " admit_dept, patient_condition, sicken_date) VALUES (:patient_id, :outp_id, :visit_date, :visit_time, :symptom, :result, :diag_name,"
                + " :doctor, :dept, :notes, :admit_dept, :patient_condition, :sicken_date)", clsOutpMedrec));
        }

        /// <summary>
        /// 按病人编号和门诊次数改门诊病历
        /// </summary>
        public int UpdatePatMedrec(IHDOutpMedrec clsOutpMedrec)
        {
            // Rewrites the eleven non-key columns of the row that matches the record's patient ID
            // and visit number.
            return Execute(BindMedrec("UPDATE outp_medrec SET " + MEDREC_SET + " WHERE patient_id = :patient_id AND outp_id = :outp_id", clsOutpMedrec));
        }

        /// <summary>
        /// 病人的门诊病历，按门诊次数
        /// </summary>
        public int GetPatMedrecList(string strPatientId, ref IHDOutpMedrecList clsOutpMedrecList)
        {
            // Lists all of the patient's records sorted by visit number, mapping each row through
            // ReadMedrec.
            return Fill(clsOutpMedrecList, Sql("SELECT * FROM outp_medrec WHERE patient_id = :patient_id ORDER BY outp_id")
                .SetParam("patient_id", strPatientId), ReadMedrec);
        }

        /// <summary>
        /// 插入病历模板
        /// </summary>
        public int SaveMedrecTemplet(IHDDiseaseDict clsDiseaseDict)
        {
            // Inserts a template row from the three fields of clsDiseaseDict.
            return Execute(Sql("INSERT INTO disease_dict (dept_code, disease, symptom) VALUES (:dept_code, :disease, :symptom)")
                .SetParam("dept_code", clsDiseaseDict.strDeptCode).SetParam("disease", clsDiseaseDict.strDisease).SetParam("symptom", clsDiseaseDict.strSymptom));
        }

        /// <summary>
        /// 科室的病历模板，按病名
        /// </summary>
        public int GetMedrecTemplets(string strDeptCode, ref IHDDiseaseDictList clsDiseaseDictList)
        {
            // Returns one department's templates sorted by disease name, each mapped inline to its
            // department code, disease and symptom.
            return Fill(clsDiseaseDictList, Sql("SELECT * FROM disease_dict WHERE dept_code = :dept_code ORDER BY disease").SetParam("dept_code", strDeptCode), clsRow =>
            {
                IHDDiseaseDict cls = new IHDDiseaseDict();
                cls.strDeptCode = ReadString(clsRow, "dept_code");
                cls.strDisease = ReadString(clsRow, "disease");
                cls.strSymptom = ReadString(clsRow, "symptom");
                return cls;
            });
        }

        /// <summary>
        /// 按科室和病名删病历模板
        /// </summary>
        public int DeleteMedrecTemplet(IHDDiseaseDict clsDiseaseDict)
        {
            // Deletes by department and disease only; the symptom in clsDiseaseDict is not used.
            return Execute(Sql("DELETE FROM disease_dict WHERE dept_code = :dept_code AND disease = :disease")
                .SetParam("dept_code", clsDiseaseDict.strDeptCode).SetParam("disease", clsDiseaseDict.strDisease));
        }

        /// <summary>
        /// 按科室和病名改病历模板内容
        /// </summary>
        public int UpdateMedrecTemplet(IHDDiseaseDict clsDiseaseDict, string strSymptom)
        {
            // The new text comes from strSymptom, not from clsDiseaseDict.strSymptom. The object
            // only supplies the department and disease that select the row.
            return Execute(Sql("UPDATE disease_dict SET symptom = :symptom WHERE dept_code = :dept_code AND disease = :disease")
                .SetParam("symptom", strSymptom).SetParam("dept_code", clsDiseaseDict.strDeptCode).SetParam("disease", clsDiseaseDict.strDisease));
        }
    }
}
