using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDReckoning
{
    public partial class ReckoningDAO
    {
        /// <summary>
        /// 员工所在的医保分组（按工号，给了用户名时还要相符）
        /// </summary>
        public int SearchReckoningGroup(string strEmpNo, string strUserName, ref IHDRecockoningUser c)
        {
            StringBuilder sb = new StringBuilder("SELECT g.*, mb.emp_no FROM reckoning_group_member mb JOIN reckoning_group g ON g.group_code = mb.group_code"
                + " LEFT JOIN staff_dict s ON s.emp_no = mb.emp_no WHERE mb.emp_no = :emp_no");
            if (strUserName != null) sb.Append(" AND s.user_name = :user_name");
            ISQLQuery s = Sql(sb.Append(" ORDER BY g.group_code").ToString()).P("emp_no", strEmpNo);
            if (strUserName != null) s.P("user_name", strUserName);
            IList<IDictionary> list = Select(s);
            if (list.Count > 0)
            {
                IDictionary r = list[0];
                c.strEmpNo = S(r, "emp_no");
                c.strGroupCode = S(r, "group_code");
                c.strGroupName = S(r, "group_name");
                c.strGroupDirecator = S(r, "group_director");
                c.strDeptCode = S(r, "dept_code");
                c.strInputCode = S(r, "input_code");
            }
            return list.Count;
        }

        /// <summary>
        /// 医保分组（代码、名称、输入码）
        /// </summary>
        public int GetReckoningGroupDoctor(ref List<IHDDict> listDoctor)
        {
            return Fill(listDoctor, Sql("SELECT group_code, group_name, input_code FROM reckoning_group ORDER BY group_code"), r =>
            {
                IHDDict c = new IHDDict();
                c.strItemCode = S(r, "group_code");
                c.strItemName = S(r, "group_name");
                c.strInputCode = S(r, "input_code");
                return c;
            });
        }

        /// <summary>
        /// 医保分组的成员医生（工号、姓名、输入码）
        /// </summary>
        public int GetReckoningMemberDoctor(string strGroupCode, ref List<IHDDict> listDoctor)
        {
            return Fill(listDoctor, Sql("SELECT mb.emp_no, s.name, s.input_code FROM reckoning_group_member mb LEFT JOIN staff_dict s ON s.emp_no = mb.emp_no"
                + " WHERE mb.group_code = :group_code ORDER BY mb.emp_no").P("group_code", strGroupCode), r =>
            {
                IHDDict c = new IHDDict();
                c.strItemCode = S(r, "emp_no");
                c.strItemName = S(r, "name");
                c.strInputCode = S(r, "input_code");
                return c;
            });
        }

        /// <summary>
        /// 记一条医保分组操作日志（时间取数据库时间）
        /// </summary>
        public int SaveRockoningLog(string strPatientID, int nVisitID, string strOperator, string strWardCode, string strGroupCode, string strEmpNo, string strDoctorInCharge)
        {
            return Execute(Sql("INSERT INTO reckoning_log (patient_id, visit_id, operator, ward_code, group_code, emp_no, doctor_in_charge, log_date_time)"
                + " VALUES (:patient_id, :visit_id, :operator, :ward_code, :group_code, :emp_no, :doctor_in_charge, LOCALTIMESTAMP(0))")
                .P("patient_id", strPatientID).P("visit_id", nVisitID).P("operator", strOperator).P("ward_code", strWardCode)
                .P("group_code", strGroupCode).P("emp_no", strEmpNo).P("doctor_in_charge", strDoctorInCharge));
        }
    }
}
