using System.Linq;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    public partial class InfectDiagReportDAO
    {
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
        public int SaveInfectDiagRepInfo(IHDInfectDiagRepInfo c, bool bUpdate)
        {
            string strSql = bUpdate
                ? "UPDATE infect_diag_rep_info SET " + string.Join(", ", COLUMNS.Select(x => x + " = :" + x)) + " WHERE report_no = :report_no"
                : "INSERT INTO infect_diag_rep_info (report_no, " + string.Join(", ", COLUMNS) + ") VALUES (:report_no, :" + string.Join(", :", COLUMNS) + ")";
            return Execute(Sql(strSql).P("report_no", c.strReportNo).P("patient_id", c.strPatientID).P("outp_id", c.nOutpID)
                .P("inp_no", c.strInpNo).P("name", c.strName).P("parents_name", c.strParentsName).P("station", c.strStation)
                .P("id_no", c.strIdNo).P("sex", c.strSex).P("age", c.strAge).P("date_of_birth", c.dtDateOfBirth)
                .P("working_depart", c.strWorkingDepart).P("phone_number", c.strPhoneNumber).P("address_type", c.strAddressType)
                .P("address", c.strAddress).P("career", c.strCareer).P("start_infect_date", c.dtStartInfectDate)
                .P("admission_date", c.dtAdmissionDate).P("diag_date", c.dtDiagDate).P("decease_date", c.dtDeceaseDate)
                .P("medrec_catalog", c.strMedrecCatalog).P("presence_dept", c.strPresenceDept).P("presence_dept_name", c.strPresenceDeptName)
                .P("doctor", c.strDoctor).P("report_date", c.dtReportDate).P("infect_code", c.strInfectCode).P("infect_name", c.strInfectName)
                .P("patner_station", c.strPatnerStation).P("visit_id", c.nVisitId).P("report_type", c.strReportType)
                .P("infect_type", c.strInfectType).P("remark", c.strRemark).P("jlinfect_name", c.strJlinfectName)
                .P("blinfect_name", c.strBlinfectName).P("otherinfect_name", c.strOtherinfectName));
        }

        /// <summary>
        /// 病人就诊的传染病报告，按报告编号排序
        /// </summary>
        public int GetInfectDiagRepInfo(string strPatientID, int nVisitId, ref IHDInfectDiagRepInfoList clsList)
        {
            return Fill(clsList, Sql("SELECT * FROM infect_diag_rep_info WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY report_no")
                .P("patient_id", strPatientID).P("visit_id", nVisitId), r =>
            {
                IHDInfectDiagRepInfo c = new IHDInfectDiagRepInfo();
                c.strReportNo = S(r, "report_no");
                c.strPatientID = S(r, "patient_id");
                c.nOutpID = N(r, "outp_id");
                c.strInpNo = S(r, "inp_no");
                c.strName = S(r, "name");
                c.strParentsName = S(r, "parents_name");
                c.strStation = S(r, "station");
                c.strIdNo = S(r, "id_no");
                c.strSex = S(r, "sex");
                c.strAge = S(r, "age");
                c.dtDateOfBirth = DT(r, "date_of_birth");
                c.strWorkingDepart = S(r, "working_depart");
                c.strPhoneNumber = S(r, "phone_number");
                c.strAddressType = S(r, "address_type");
                c.strAddress = S(r, "address");
                c.strCareer = S(r, "career");
                c.dtStartInfectDate = DT(r, "start_infect_date");
                c.dtAdmissionDate = DT(r, "admission_date");
                c.dtDiagDate = DT(r, "diag_date");
                c.dtDeceaseDate = DT(r, "decease_date");
                c.strMedrecCatalog = S(r, "medrec_catalog");
                c.strPresenceDept = S(r, "presence_dept");
                c.strPresenceDeptName = S(r, "presence_dept_name");
                c.strDoctor = S(r, "doctor");
                c.dtReportDate = DT(r, "report_date");
                c.strInfectCode = S(r, "infect_code");
                c.strInfectName = S(r, "infect_name");
                c.strPatnerStation = S(r, "patner_station");
                c.nVisitId = N(r, "visit_id");
                c.strReportType = S(r, "report_type");
                c.strInfectType = S(r, "infect_type");
                c.strRemark = S(r, "remark");
                c.strJlinfectName = S(r, "jlinfect_name");
                c.strBlinfectName = S(r, "blinfect_name");
                c.strOtherinfectName = S(r, "otherinfect_name");
                return c;
            });
        }
    }
}
