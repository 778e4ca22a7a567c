/*
 * Reads insurance reckoning groups and their member doctors from reckoning_group,
 * reckoning_group_member and staff_dict, and writes one reckoning_log row per group action. Each
 * method builds named-parameter SQL through Sql and SetParam from DAOBase. The lookups turn rows
 * into model objects with ReadString. The log insert stamps its time inside the database with
 * LOCALTIMESTAMP(0), so the application server's clock is not used.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDReckoning
{
    /// <summary>
    /// ReckoningDAO：数据访问
    /// </summary>
    public class ReckoningDAO : DAOBase
    {
        public ReckoningDAO(ISession session) : base(session) { }

        /// <summary>
        /// 员工所在的医保分组（按工号，给了用户名时还要相符）
        /// </summary>
        public int SearchReckoningGroup(string strEmpNo, string strUserName, ref IHDRecockoningUser clsRecockoningUser)
        {
            // Joins member to group to find the employee's groups. staff_dict is joined only so
            // the user name can be matched, and that condition is added only when strUserName is
            // not null. When a user name is given, a member with no staff_dict row cannot match.
            StringBuilder sb = new StringBuilder("SELECT g.*, mb.emp_no FROM reckoning_group_member mb JOIN reckoning_group g ON g.group_code = mb.group_code"
                + " LEFT JOIN staff_dict s ON s.emp_no = mb.emp_no WHERE mb.emp_no = :emp_no");
            if (strUserName != null)
            {
                sb.Append(" AND s.user_name = :user_name");
            }
            // The user_name parameter is bound under the same test that added its placeholder, so
            // the SQL text and the bindings stay matched. ORDER BY group_code makes the choice of
            // the first row repeatable.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY g.group_code").ToString()).SetParam("emp_no", strEmpNo);
            if (strUserName != null)
            {
                clsQuery.SetParam("user_name", strUserName);
            }
            IList<IDictionary> list = Select(clsQuery);
            // Only the first row is copied, so an employee in groups B01 and A02 gets A02. With no
            // rows, clsRecockoningUser is left as it was and 0 is returned.
            if (list.Count > 0)
            {
                IDictionary clsRow = list[0];
                clsRecockoningUser.strEmpNo = ReadString(clsRow, "emp_no");
                clsRecockoningUser.strGroupCode = ReadString(clsRow, "group_code");
                clsRecockoningUser.strGroupName = ReadString(clsRow, "group_name");
                clsRecockoningUser.strGroupDirecator = ReadString(clsRow, "group_director");
                clsRecockoningUser.strDeptCode = ReadString(clsRow, "dept_code");
                clsRecockoningUser.strInputCode = ReadString(clsRow, "input_code");
            }
            return list.Count;
        }

        /// <summary>
        /// 医保分组（代码、名称、输入码）
        /// </summary>
        public int GetReckoningGroupDoctor(ref List<IHDDict> listDoctor)
        {
            // Lists every reckoning group as an IHDDict of code, name and input code, ordered by
            // code, and returns whatever Fill returns.
            return Fill(listDoctor, Sql("SELECT group_code, group_name, input_code FROM reckoning_group ORDER BY group_code"), clsRow =>
            {
                IHDDict clsDict = new IHDDict();
                clsDict.strItemCode = ReadString(clsRow, "group_code");
                clsDict.strItemName = ReadString(clsRow, "group_name");
                clsDict.strInputCode = ReadString(clsRow, "input_code");
                return clsDict;
            });
        }

        /// <summary>
        /// 医保分组的成员医生（工号、姓名、输入码）
        /// </summary>
        public int GetReckoningMemberDoctor(string strGroupCode, ref List<IHDDict> listDoctor)
        {
            // The LEFT JOIN keeps members that have no staff_dict row; for those members the name
            // and input_code columns come back NULL.
            return Fill(listDoctor, Sql("SELECT mb.emp_no, s.name, s.input_code FROM reckoning_group_member mb LEFT JOIN staff_dict s ON s.emp_no = mb.emp_no"
                + " WHERE mb.group_code = :group_code ORDER BY mb.emp_no").SetParam("group_code", strGroupCode), clsRow =>
            {
                IHDDict clsDict = new IHDDict();
                clsDict.strItemCode = ReadString(clsRow, "emp_no");
                clsDict.strItemName = ReadString(clsRow, "name");
                clsDict.strInputCode = ReadString(clsRow, "input_code");
                return clsDict;
            });
        }

        /// <summary>
        /// 记一条医保分组操作日志（时间取数据库时间）
        /// </summary>
        public int SaveRockoningLog(string strPatientID, int nVisitID, string strOperator, string strWardCode, string strGroupCode, string strEmpNo, string strDoctorInCharge)
        {
            // log_date_time comes from LOCALTIMESTAMP(0), the database's local time with no
            // fractional seconds. Every other column is taken as given, with no null checks at
            // this level.
            return Execute(Sql("INSERT INTO reckoning_log (patient_id, visit_id, operator, ward_code, group_code, emp_no, doctor_in_charge, log_date_time)"
                + " VALUES (:patient_id, :visit_id, :operator, :ward_code, :group_code, :emp_no, :doctor_in_charge, LOCALTIMESTAMP(0))")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID).SetParam("operator", strOperator).SetParam("ward_code", strWardCode)
                .SetParam("group_code", strGroupCode).SetParam("emp_no", strEmpNo).SetParam("doctor_in_charge", strDoctorInCharge));
        }
    }
}
