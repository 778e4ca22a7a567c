/*
 * Lists the lab test order templates created by one department, adds the department name from
 * dept_dict, and maps each row to an IHDLabTestTemplateMaster through Fill.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// IHDLabTestTemplateMasterDAO：数据访问
    /// </summary>
    public class IHDLabTestTemplateMasterDAO : DAOBase
    {
        public IHDLabTestTemplateMasterDAO(ISession session) : base(session) { }

        /// <summary>
        /// 科室建立的检验医嘱模板，带科室名称
        /// </summary>
        public int GetLabTestTemplateMasterList(string strDeptCode, ref IHDLabTestTemplateMasterList clsList)
        {
            // The LEFT JOIN keeps a template whose create_dept has no dept_dict row; that row's
            // dept_name comes back NULL. A dept_code repeated in dept_dict would repeat the
            // template once per match. Results are in template id order.
            return Fill(clsList, Sql("SELECT t.*, d.dept_name FROM lab_test_template_master t LEFT JOIN dept_dict d ON d.dept_code = t.create_dept"
                + " WHERE t.create_dept = :dept ORDER BY t.lab_test_template_id").SetParam("dept", strDeptCode), clsRow => new IHDLabTestTemplateMaster
                {
                    lLabTestTemplateID = ReadLong(clsRow, "lab_test_template_id"),
                    strLabTestTemplateName = ReadString(clsRow, "lab_test_template_name"),
                    strCreateDept = ReadString(clsRow, "create_dept"),
                    strDeptName = ReadString(clsRow, "dept_name"),
                    strCreateDoctor = ReadString(clsRow, "create_doctor"),
                    dtCreateDate = ReadDateTime(clsRow, "create_date")
                });
        }
    }
}
