/*
 * Inserts and deletes template_bill_master rows, each holding a template id, title and department
 * code, and returns Execute's result for each call.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// TemplateBillMasterDAO：数据访问
    /// </summary>
    public class TemplateBillMasterDAO : DAOBase
    {
        public TemplateBillMasterDAO(ISession session) : base(session) { }

        /// <summary>
        /// 写入模板单主记录
        /// </summary>
        public int InsertTemplateBillMaster(IHDTemplateBillMaster clsTemplateBillMaster)
        {
            return Execute(Sql("INSERT INTO template_bill_master (template_bill_id, template_title, dept_code) VALUES (:id, :title, :dept_code)")
                .SetParam("id", clsTemplateBillMaster.strTemplateBillId).SetParam("title", clsTemplateBillMaster.strTemplateTitle).SetParam("dept_code", clsTemplateBillMaster.strDeptCode));
        }

        /// <summary>
        /// 删除模板单主记录
        /// </summary>
        public int DeteleTemplateBillMaster(string strTemplateBillID)
        {
            // Deletes only the master row. Item rows with the same template_bill_id stay until
            // TemplateBillItemsDAO.DeteleTemplateBillItems is called for that id.
            return Execute(Sql("DELETE FROM template_bill_master WHERE template_bill_id = :id").SetParam("id", strTemplateBillID));
        }
    }
}
