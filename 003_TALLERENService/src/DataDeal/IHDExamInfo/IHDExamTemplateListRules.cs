/*
 * Rules for the template list: strDeptCode must pass the required check before
 * IHDExamTemplateListDAO runs the department query.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDExamTemplateListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDExamTemplateListRules : RulesBase<IHDExamTemplateListDAO, IHDExamTemplateListValidate>
    {
        public IHDExamTemplateListRules(IHDExamTemplateListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 科室的检查模板，科室代码必填
        /// </summary>
        public int GetExamTemplateList(string strDeptCode, ref IHDExamTemplateList clsList)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            // Returns the DAO's count; the list object is filled in place.
            return m_clsDAO.GetExamTemplateList(strDeptCode, clsList);
        }
    }
}
