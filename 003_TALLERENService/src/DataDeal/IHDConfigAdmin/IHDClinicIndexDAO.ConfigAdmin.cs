using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class IHDClinicIndexDAO
    {
        /// <summary>
        /// 科室的门诊号
        /// </summary>
        public int GetClinicIndexInfo(string strDeptCode, ref IHDClinicIndexList clsListClinicIndexInfo)
        {
            return Fill(clsListClinicIndexInfo, Sql("SELECT clinic_label, clinic_dept, time_desc FROM clinic_index WHERE clinic_dept = :dept_code ORDER BY clinic_label")
                .P("dept_code", strDeptCode), r =>
            {
                IHDClinicIndex cls = new IHDClinicIndex();
                cls.strClinicLabel = S(r, "clinic_label");
                cls.strClinicDept = S(r, "clinic_dept");
                cls.strTimeDesc = S(r, "time_desc");
                return cls;
            });
        }
    }
}
