using System.Collections;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    public partial class OutPatMedrecDAO
    {
        private const string MEDREC_SET = "visit_date = :visit_date, visit_time = :visit_time, symptom = :symptom, result = :result, diag_name = :diag_name,"
            + " doctor = :doctor, dept = :dept, notes = :notes, admit_dept = :admit_dept, patient_condition = :patient_condition, sicken_date = :sicken_date";

        private static IHDOutpMedrec ReadMedrec(IDictionary r)
        {
            IHDOutpMedrec cls = new IHDOutpMedrec();
            cls.strPatientId = S(r, "patient_id");
            cls.nOutpId = N(r, "outp_id");
            cls.dtVisitDate = DT(r, "visit_date");
            cls.strVisitTime = S(r, "visit_time");
            cls.strSymptom = S(r, "symptom");
            cls.strResult = S(r, "result");
            cls.strDiagName = S(r, "diag_name");
            cls.strDoctor = S(r, "doctor");
            cls.strDept = S(r, "dept");
            cls.strNotes = S(r, "notes");
            cls.strAdmitDept = S(r, "admit_dept");
            cls.strPatientCondition = S(r, "patient_condition");
            cls.dtSickenDate = DT(r, "sicken_date");
            return cls;
        }

        private NHibernate.ISQLQuery BindMedrec(string strSql, IHDOutpMedrec c)
        {
            return Sql(strSql).P("patient_id", c.strPatientId).P("outp_id", c.nOutpId).P("visit_date", c.dtVisitDate).P("visit_time", c.strVisitTime)
                .P("symptom", c.strSymptom).P("result", c.strResult).P("diag_name", c.strDiagName).P("doctor", c.strDoctor).P("dept", c.strDept)
                .P("notes", c.strNotes).P("admit_dept", c.strAdmitDept).P("patient_condition", c.strPatientCondition).P("sicken_date", c.dtSickenDate);
        }

        /// <summary>
        /// 病人某次门诊的病历
        /// </summary>
        public int GetPatMedrec(string strPatientId, int nOutpId, ref IHDOutpMedrec clsOutpMedrec)
        {
            IList<IDictionary> list = Select(Sql("SELECT * FROM outp_medrec WHERE patient_id = :patient_id AND outp_id = :outp_id")
                .P("patient_id", strPatientId).P("outp_id", nOutpId));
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
            return Execute(BindMedrec("UPDATE outp_medrec SET " + MEDREC_SET + " WHERE patient_id = :patient_id AND outp_id = :outp_id", clsOutpMedrec));
        }

        /// <summary>
        /// 病人的门诊病历，按门诊次数
        /// </summary>
        public int GetPatMedrecList(string strPatientId, ref IHDOutpMedrecList clsOutpMedrecList)
        {
            return Fill(clsOutpMedrecList, Sql("SELECT * FROM outp_medrec WHERE patient_id = :patient_id ORDER BY outp_id")
                .P("patient_id", strPatientId), ReadMedrec);
        }

        /// <summary>
        /// 插入病历模板
        /// </summary>
        public int SaveMedrecTemplet(IHDDiseaseDict clsDiseaseDict)
        {
            return Execute(Sql("INSERT INTO disease_dict (dept_code, disease, symptom) VALUES (:dept_code, :disease, :symptom)")
                .P("dept_code", clsDiseaseDict.strDeptCode).P("disease", clsDiseaseDict.strDisease).P("symptom", clsDiseaseDict.strSymptom));
        }

        /// <summary>
        /// 科室的病历模板，按病名
        /// </summary>
        public int GetMedrecTemplets(string strDeptCode, ref IHDDiseaseDictList clsDiseaseDictList)
        {
            return Fill(clsDiseaseDictList, Sql("SELECT * FROM disease_dict WHERE dept_code = :dept_code ORDER BY disease").P("dept_code", strDeptCode), r =>
            {
                IHDDiseaseDict cls = new IHDDiseaseDict();
                cls.strDeptCode = S(r, "dept_code");
                cls.strDisease = S(r, "disease");
                cls.strSymptom = S(r, "symptom");
                return cls;
            });
        }

        /// <summary>
        /// 按科室和病名删病历模板
        /// </summary>
        public int DeleteMedrecTemplet(IHDDiseaseDict clsDiseaseDict)
        {
            return Execute(Sql("DELETE FROM disease_dict WHERE dept_code = :dept_code AND disease = :disease")
                .P("dept_code", clsDiseaseDict.strDeptCode).P("disease", clsDiseaseDict.strDisease));
        }

        /// <summary>
        /// 按科室和病名改病历模板内容
        /// </summary>
        public int UpdateMedrecTemplet(IHDDiseaseDict clsDiseaseDict, string strSymptom)
        {
            return Execute(Sql("UPDATE disease_dict SET symptom = :symptom WHERE dept_code = :dept_code AND disease = :disease")
                .P("symptom", strSymptom).P("dept_code", clsDiseaseDict.strDeptCode).P("disease", clsDiseaseDict.strDisease));
        }
    }
}
