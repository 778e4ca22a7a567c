/*
 * Checks the department code and the result list, then passes the template lookup to
 * IHDLabTestTemplateMasterDAO and returns its result unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// IHDLabTestTemplateMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDLabTestTemplateMasterRules : RulesBase<IHDLabTestTemplateMasterDAO, IHDLabTestTemplateMasterValidate>
    {
        public IHDLabTestTemplateMasterRules(IHDLabTestTemplateMasterDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 科室的检验医嘱模板：科室、列表必填
        /// </summary>
        public int GetLabTestTemplateMasterList(string strDeptCode, ref IHDLabTestTemplateMasterList clsListLabTestTemplateMaster)
        {
            // The DAO filters on create_dept equal to this value, so it must be a department code,
            // not a department name.
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(clsListLabTestTemplateMaster, "clsListLabTestTemplateMaster");
            return m_clsDAO.GetLabTestTemplateMasterList(strDeptCode, ref clsListLabTestTemplateMaster);
        }
    }
}
