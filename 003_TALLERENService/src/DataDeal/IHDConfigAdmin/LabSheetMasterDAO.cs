/*
 * Lists the lab sheets of one department, mapping each lab_sheet_master row to a LANNEVELLabSheet
 * in the caller's list.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// LabSheetMasterDAO：数据访问
    /// </summary>
    public class LabSheetMasterDAO : DAOBase
    {
        public LabSheetMasterDAO(ISession session) : base(session) { }

        /// <summary>
        /// 科室的化验单
        /// </summary>
        public int GetLabSheetList(string strDeptID, ref IHDLabSheetList clsListLabSheet)
        {
            // The strDeptID argument is bound to dept_code. Rows come in lab_sheet_id order, and
            // the count returned is what Fill reports.
            return Fill(clsListLabSheet, Sql("SELECT lab_sheet_id, sheet_title, class_name FROM lab_sheet_master WHERE dept_code = :dept_code ORDER BY lab_sheet_id")
                .SetParam("dept_code", strDeptID), clsRow =>
            {
                LANNEVELLabSheet cls = new LANNEVELLabSheet();
                cls.strLabSheetID = ReadString(clsRow, "lab_sheet_id");
                cls.strSheetTitle = ReadString(clsRow, "sheet_title");
                cls.strClassName = ReadString(clsRow, "class_name");
                return cls;
            });
        }
    }
}
