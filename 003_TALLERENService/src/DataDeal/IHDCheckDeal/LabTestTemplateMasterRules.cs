/*
 * Checks the arguments of template-header calls and forwards them to LabTestTemplateMasterDAO,
 * returning its count. Delete and fetch-ID take no check; the lookup and the writes check their
 * text arguments first.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestTemplateMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class LabTestTemplateMasterRules : RulesBase<LabTestTemplateMasterDAO, LabTestTemplateMasterValidate>
    {
        public LabTestTemplateMasterRules(LabTestTemplateMasterDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 删除检验医嘱模板主记录
        /// </summary>
        public int DeleteLabTestTemplateMaster(long lLabTestTemplateID)
        {
            // No check: the long ID goes straight to the DAO, and only the header row is removed;
            // item rows are deleted through LabTestTemplateItemsRules.
            return m_clsDAO.DeleteLabTestTemplateMaster(lLabTestTemplateID);
        }

        /// <summary>
        /// 新模板ID
        /// </summary>
        public int FetchNewLabTestTemplateID(ref long lLabTestTemplateID)
        {
            // Passes the ref through, so the caller receives the sequence value; the DAO returns 1
            // every time.
            return m_clsDAO.FetchNewLabTestTemplateID(ref lLabTestTemplateID);
        }

        /// <summary>
        /// 按科室与模板名称取模板ID：两者必填
        /// </summary>
        public int GetLabTestTemplateID(string strDeptCode, string strTemplateName, ref long lLabTestTemplateID)
        {
            // Department and name are checked in that order; the DAO uses both as exact matches.
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(strTemplateName, "strTemplateName");
            return m_clsDAO.GetLabTestTemplateID(strDeptCode, strTemplateName, ref lLabTestTemplateID);
        }

        /// <summary>
        /// 插入模板主记录：模板、模板ID、模板名称必填
        /// </summary>
        public int InsertLabTestTemplateMaster(IHDLabTestTemplateMaster clsLabTestTemplateMaster)
        {
            // The template is checked before its ID and name are read; the insert writes the ID as
            // the key and the name as the column GetLabTestTemplateID looks up.
            m_clsValidate.CheckRequired(clsLabTestTemplateMaster, "clsLabTestTemplateMaster");
            m_clsValidate.CheckRequired(clsLabTestTemplateMaster.lLabTestTemplateID, "clsLabTestTemplateMaster.lLabTestTemplateID");
            m_clsValidate.CheckRequired(clsLabTestTemplateMaster.strLabTestTemplateName, "clsLabTestTemplateMaster.strLabTestTemplateName");
            return m_clsDAO.InsertLabTestTemplateMaster(clsLabTestTemplateMaster);
        }

        /// <summary>
        /// 改模板名称：名称必填
        /// </summary>
        public int UpdateLabTestTemplateMasterName(long lLabTestTemplateID, string strLabTestTemplateName)
        {
            // The ID isn't checked here; an ID with no row simply updates nothing.
            m_clsValidate.CheckRequired(strLabTestTemplateName, "strLabTestTemplateName");
            return m_clsDAO.UpdateLabTestTemplateMasterName(lLabTestTemplateID, strLabTestTemplateName);
        }
    }
}
