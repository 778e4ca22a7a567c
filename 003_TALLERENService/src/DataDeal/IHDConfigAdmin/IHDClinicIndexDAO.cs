/*
 * Lists the clinic_index rows whose clinic_dept equals the given department code, sorted by clinic
 * label, and copies each row's label, department and time description into an IHDClinicIndex. A
 * department with no entries yields no rows, and the returned count is the one Fill reports.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicIndexDAO：数据访问
    /// </summary>
    public class IHDClinicIndexDAO : DAOBase
    {
        public IHDClinicIndexDAO(ISession session) : base(session) { }

        /// <summary>
        /// 科室的门诊号
        /// </summary>
        public int GetClinicIndexInfo(string strDeptCode, ref IHDClinicIndexList clsListClinicIndexInfo)
        {
            return Fill(clsListClinicIndexInfo, Sql("SELECT clinic_label, clinic_dept, time_desc FROM clinic_index WHERE clinic_dept = :dept_code ORDER BY clinic_label")
                .SetParam("dept_code", strDeptCode), clsRow =>
            {
                IHDClinicIndex cls = new IHDClinicIndex();
                cls.strClinicLabel = ReadString(clsRow, "clinic_label");
                cls.strClinicDept = ReadString(clsRow, "clinic_dept");
                cls.strTimeDesc = ReadString(clsRow, "time_desc");
                return cls;
            });
        }
    }
}
