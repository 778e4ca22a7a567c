/*
 * Saves and reads infectious-disease report rows in infect_diag_rep_info. The COLUMNS array
 * produces the SQL text for both insert and update, while values are bound by hand in the long
 * SetParam chain, so both must name the same columns. report_no is kept out of COLUMNS because it
 * is the inserted key and the update's WHERE key. Reading maps every column, report_no included,
 * back onto a new IHDInfectDiagRepInfo for each row.
 */
using System.Linq;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// InfectDiagReportDAO：数据访问
    /// </summary>
    public class InfectDiagReportDAO : DAOBase
    {
        public InfectDiagReportDAO(ISession session) : base(session) { }

        /// <summary>
        /// 报告表的列（报告编号 report_no 之外）
        /// </summary>
        private static readonly string[] COLUMNS = { "patient_id", "outp_id", "inp_no", "name", "parents_name", "station", "id_no", "sex", "age",
            "date_of_birth", "working_depart", "phone_number", "address_type", "address", "career", "start_infect_date", "admission_date",
            "diag_date", "decease_date", "medrec_catalog", "presence_dept", "presence_dept_name", "doctor", "report_date", "infect_code",
            "infect_name", "patner_station", "visit_id", "report_type", "infect_type", "remark", "jlinfect_name", "blinfect_name", "otherinfect_name" };

        /// <summary>
        /// 插入（bUpdate 为 false）或按报告编号更新一条传染病报告
        /// </summary>
        public int SaveInfectDiagRepInfo(IHDInfectDiagRepInfo clsInfectDiagRepInfo, bool bUpdate)
        {
            // With COLUMNS starting "patient_id", "outp_id", the update becomes "SET patient_id =
            // :patient_id, outp_id = :outp_id, ... WHERE report_no = :report_no" and the insert
            // becomes "(report_no, patient_id, outp_id, ...) VALUES (:report_no, :patient_id,
            // :outp_id, ...)". The ", :" separator plus the leading ":" gives every name its
            // colon. An update assigns every listed column from the object and leaves none as
            // stored.
            string strSql = bUpdate
                ? "UPDATE infect_diag_rep_info SET " + string.Join(", ", COLUMNS.Select(strColumn => strColumn + " = :" + strColumn)) + " WHERE report_no = :report_no"
                : "INSERT INTO infect_diag_rep_info (report_no, " + string.Join(", ", COLUMNS) + ") VALUES (:report_no, :" + string.Join(", :", COLUMNS) + ")";
            // report_no is bound in both modes: it is the new row's key on insert and the match
            // key on update, and an update that matches no report_no changes no row. A new column
            // needs an entry in COLUMNS, a SetParam here and a read in GetInfectDiagRepInfo.
            return Execute(Sql(strSql).SetParam("report_no", clsInfectDiagRepInfo.strReportNo).SetParam("patient_id", clsInfectDiagRepInfo.strPatientID).SetParam("outp_id", clsInfectDiagRepInfo.nOutpID)
                .SetParam("inp_no", clsInfectDiagRepInfo.strInpNo).SetParam("name", clsInfectDiagRepInfo.strName).SetParam("parents_name", clsInfectDiagRepInfo.strParentsName).SetParam("station", clsInfectDiagRepInfo.strStation)
                .SetParam("id_no", clsInfectDiagRepInfo.strIdNo).SetParam("sex", clsInfectDiagRepInfo.strSex).SetParam("age", clsInfectDiagRepInfo.strAge).SetParam("date_of_birth", clsInfectDiagRepInfo.dtDateOfBirth)
                .SetParam("working_depart", clsInfectDiagRepInfo.strWorkingDepart).SetParam("phone_number", clsInfectDiagRepInfo.strPhoneNumber).SetParam("address_type", clsInfectDiagRepInfo.strAddressType)
                .SetParam("address", clsInfectDiagRepInfo.strAddress).SetParam("career", clsInfectDiagRepInfo.strCareer).SetParam("start_infect_date", clsInfectDiagRepInfo.dtStartInfectDate)
                .SetParam("admission_date", clsInfectDiagRepInfo.dtAdmissionDate).SetParam("diag_date", clsInfectDiagRepInfo.dtDiagDate).SetParam("decease_date", clsInfectDiagRepInfo.dtDeceaseDate)
                .SetParam("medrec_catalog", clsInfectDiagRepInfo.strMedrecCatalog).SetParam("presence_dept", clsInfectDiagRepInfo.strPresenceDept).SetParam("presence_dept_name", clsInfectDiagRepInfo.strPresenceDeptName)
                .SetParam("doctor", clsInfectDiagRepInfo.strDoctor).SetParam("report_date", clsInfectDiagRepInfo.dtReportDate).SetParam("infect_code", clsInfectDiagRepInfo.strInfectCode).SetParam("infect_name", clsInfectDiagRepInfo.strInfectName)
                .SetParam("patner_station", clsInfectDiagRepInfo.strPatnerStation).SetParam("visit_id", clsInfectDiagRepInfo.nVisitId).SetParam("report_type", clsInfectDiagRepInfo.strReportType)
                .SetParam("infect_type", clsInfectDiagRepInfo.strInfectType).SetParam("remark", clsInfectDiagRepInfo.strRemark).SetParam("jlinfect_name", clsInfectDiagRepInfo.strJlinfectName)
                .SetParam("blinfect_name", clsInfectDiagRepInfo.strBlinfectName).SetParam("otherinfect_name", clsInfectDiagRepInfo.strOtherinfectName));
        }

        /// <summary>
        /// 病人就诊的传染病报告，按报告编号排序
        /// </summary>
        public int GetInfectDiagRepInfo(string strPatientID, int nVisitId, ref IHDInfectDiagRepInfoList clsList)
        {
            // Returns every report for one patient and one visit, both matched exactly, in
            // report_no order; the value Fill returns is passed back.
            return Fill(clsList, Sql("SELECT * FROM infect_diag_rep_info WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY report_no")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitId), clsRow =>
            {
                // A new object is made for each row, so the list holds no shared instances.
                IHDInfectDiagRepInfo clsInfectDiagRepInfo = new IHDInfectDiagRepInfo();
                // report_no is read here even though COLUMNS leaves it out, so the objects
                // returned carry the key that UpdateInfectDiagRepInfo needs.
                clsInfectDiagRepInfo.strReportNo = ReadString(clsRow, "report_no");
                clsInfectDiagRepInfo.strPatientID = ReadString(clsRow, "patient_id");
                // outp_id and visit_id are the two integer columns; they are read with ReadInt to
                // match the integer fields bound on save.
                clsInfectDiagRepInfo.nOutpID = ReadInt(clsRow, "outp_id");
                clsInfectDiagRepInfo.strInpNo = ReadString(clsRow, "inp_no");
                clsInfectDiagRepInfo.strName = ReadString(clsRow, "name");
                clsInfectDiagRepInfo.strParentsName = ReadString(clsRow, "parents_name");
                clsInfectDiagRepInfo.strStation = ReadString(clsRow, "station");
                clsInfectDiagRepInfo.strIdNo = ReadString(clsRow, "id_no");
                clsInfectDiagRepInfo.strSex = ReadString(clsRow, "sex");
                clsInfectDiagRepInfo.strAge = ReadString(clsRow, "age");
                // The five date columns (birth, infection start, admission, diagnosis, death) and
                // report_date are read with ReadDateTime.
                clsInfectDiagRepInfo.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
                clsInfectDiagRepInfo.strWorkingDepart = ReadString(clsRow, "working_depart");
                clsInfectDiagRepInfo.strPhoneNumber = ReadString(clsRow, "phone_number");
                clsInfectDiagRepInfo.strAddressType = ReadString(clsRow, "address_type");
                clsInfectDiagRepInfo.strAddress = ReadString(clsRow, "address");
                clsInfectDiagRepInfo.strCareer = ReadString(clsRow, "career");
                clsInfectDiagRepInfo.dtStartInfectDate = ReadDateTime(clsRow, "start_infect_date");
                clsInfectDiagRepInfo.dtAdmissionDate = ReadDateTime(clsRow, "admission_date");
                clsInfectDiagRepInfo.dtDiagDate = ReadDateTime(clsRow, "diag_date");
                clsInfectDiagRepInfo.dtDeceaseDate = ReadDateTime(clsRow, "decease_date");
                clsInfectDiagRepInfo.strMedrecCatalog = ReadString(clsRow, "medrec_catalog");
                clsInfectDiagRepInfo.strPresenceDept = ReadString(clsRow, "presence_dept");
                clsInfectDiagRepInfo.strPresenceDeptName = ReadString(clsRow, "presence_dept_name");
                clsInfectDiagRepInfo.strDoctor = ReadString(clsRow, "doctor");
                clsInfectDiagRepInfo.dtReportDate = ReadDateTime(clsRow, "report_date");
                clsInfectDiagRepInfo.strInfectCode = ReadString(clsRow, "infect_code");
                clsInfectDiagRepInfo.strInfectName = ReadString(clsRow, "infect_name");
                clsInfectDiagRepInfo.strPatnerStation = ReadString(clsRow, "patner_station");
                clsInfectDiagRepInfo.nVisitId = ReadInt(clsRow, "visit_id");
                clsInfectDiagRepInfo.strReportType = ReadString(clsRow, "report_type");
                clsInfectDiagRepInfo.strInfectType = ReadString(clsRow, "infect_type");
                clsInfectDiagRepInfo.strRemark = ReadString(clsRow, "remark");
                clsInfectDiagRepInfo.strJlinfectName = ReadString(clsRow, "jlinfect_name");
                clsInfectDiagRepInfo.strBlinfectName = ReadString(clsRow, "blinfect_name");
                clsInfectDiagRepInfo.strOtherinfectName = ReadString(clsRow, "otherinfect_name");
                return clsInfectDiagRepInfo;
            });
        }
    }
}
