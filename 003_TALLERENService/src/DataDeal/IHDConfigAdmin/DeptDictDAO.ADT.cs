using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class DeptDictDAO
    {
        /// <summary>
        /// 全部科室（电子病历库科室表）
        /// </summary>
        public int GetEHRDeptList(ref IHDDeptInfoList clsListDeptInfo)
        {
            return Fill(clsListDeptInfo, Sql("SELECT * FROM dept_dict ORDER BY dept_code"), r => new IHDDeptInfo
            {
                strDeptCode = S(r, "dept_code"),
                strDeptName = S(r, "dept_name"),
                strDeptAlias = S(r, "dept_alias"),
                eClinicAttr = E<IHDEnumDeptClinicAttr>(r, "clinic_attr"),
                eOutpOrInp = E<IHDEnumDeptOutpOrInp>(r, "outp_or_inp"),
                nInternalOrSergery = N(r, "internal_or_sergery"),
                strInputCode = S(r, "input_code")
            });
        }
    }
}
