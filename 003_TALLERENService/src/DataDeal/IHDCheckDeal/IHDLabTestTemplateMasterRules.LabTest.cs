using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    public partial class IHDLabTestTemplateMasterRules
    {
        /// <summary>
        /// 科室的检验医嘱模板：科室、列表必填
        /// </summary>
        public int GetLabTestTemplateMasterList(string strDeptCode, ref IHDLabTestTemplateMasterList clsListLabTestTemplateMaster)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(clsListLabTestTemplateMaster, "clsListLabTestTemplateMaster");
            return m_clsDAO.GetLabTestTemplateMasterList(strDeptCode, ref clsListLabTestTemplateMaster);
        }
    }
}
