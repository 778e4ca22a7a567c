using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DeptDictDAO
    {
        /// <summary>
        /// 按条件查科室，条件中为空的项不限
        /// </summary>
        public int SearchDeptList(IHDDeptInfoQry clsDeptInfoQry, ref IHDDeptInfoList clsListDeptInfo)
        {
            return Fill(clsListDeptInfo, Sql("SELECT dept_code, dept_name, dept_alias, clinic_attr, outp_or_inp, internal_or_sergery, input_code FROM dept_dict"
                + " WHERE (:dept_code IS NULL OR dept_code = :dept_code) AND (:ios IS NULL OR internal_or_sergery = :ios)"
                + " AND (:attr IS NULL OR clinic_attr = :attr) AND (:outp IS NULL OR outp_or_inp = :outp) ORDER BY dept_code")
                .SetParam("dept_code", clsDeptInfoQry.strDeptCode).SetParam("ios", clsDeptInfoQry.nInteralOrSergery)
                .SetParam("attr", clsDeptInfoQry.eDeptClinicAttr).SetParam("outp", clsDeptInfoQry.eDeptOutpOrInp), IHDDeptInfoDAO.ReadDept);
        }
    }
}
