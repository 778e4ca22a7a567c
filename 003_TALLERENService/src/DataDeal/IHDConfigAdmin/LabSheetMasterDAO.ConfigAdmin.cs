using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class LabSheetMasterDAO
    {
        /// <summary>
        /// 科室的化验单
        /// </summary>
        public int GetLabSheetList(string strDeptID, ref IHDLabSheetList clsListLabSheet)
        {
            return Fill(clsListLabSheet, Sql("SELECT lab_sheet_id, sheet_title, class_name FROM lab_sheet_master WHERE dept_code = :dept_code ORDER BY lab_sheet_id")
                .P("dept_code", strDeptID), r =>
            {
                LANNEVELLabSheet cls = new LANNEVELLabSheet();
                cls.strLabSheetID = S(r, "lab_sheet_id");
                cls.strSheetTitle = S(r, "sheet_title");
                cls.strClassName = S(r, "class_name");
                return cls;
            });
        }
    }
}
