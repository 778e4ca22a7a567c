using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class LabSheetMasterRules
    {
        /// <summary>
        /// 化验单，科室必填
        /// </summary>
        public int GetLabSheetList(string strDeptID, ref IHDLabSheetList clsListLabSheet)
        {
            m_clsValidate.CheckRequired(strDeptID, "strDeptID");
            m_clsValidate.CheckRequired(clsListLabSheet, "clsListLabSheet");
            return m_clsDAO.GetLabSheetList(strDeptID, ref clsListLabSheet);
        }
    }
}
