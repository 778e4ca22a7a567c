using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class IHDExamTemplateListRules
    {
        /// <summary>
        /// 科室的检查模板，科室代码必填
        /// </summary>
        public int GetExamTemplateList(string strDeptCode, ref IHDExamTemplateList clsList)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            return m_clsDAO.GetExamTemplateList(strDeptCode, clsList);
        }
    }
}
