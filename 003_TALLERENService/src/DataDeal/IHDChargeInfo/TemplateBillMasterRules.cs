/*
 * Checks template bill master arguments before TemplateBillMasterDAO inserts or deletes the row,
 * and returns the DAO's result unchanged. Insert and delete are independent. The class does not
 * touch the item rows stored under the same id.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// TemplateBillMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class TemplateBillMasterRules : RulesBase<TemplateBillMasterDAO, TemplateBillMasterValidate>
    {
        public TemplateBillMasterRules(TemplateBillMasterDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 写入模板单主记录：单号、科室必填
        /// </summary>
        public int InsertTemplateBillMaster(IHDTemplateBillMaster clsTemplateBillInfo)
        {
            // The object is checked first, then its template id and department code. The title is
            // bound to the insert without a check.
            m_clsValidate.CheckRequired(clsTemplateBillInfo, "clsTemplateBillInfo");
            m_clsValidate.CheckRequired(clsTemplateBillInfo.strTemplateBillId, "clsTemplateBillInfo.strTemplateBillId");
            m_clsValidate.CheckRequired(clsTemplateBillInfo.strDeptCode, "clsTemplateBillInfo.strDeptCode");
            return m_clsDAO.InsertTemplateBillMaster(clsTemplateBillInfo);
        }

        /// <summary>
        /// 删除模板单主记录，单号必填
        /// </summary>
        public int DeteleTemplateBillMaster(string strTemplateBillID)
        {
            // Only the id is checked. Item rows for this template are not removed by this call.
            m_clsValidate.CheckRequired(strTemplateBillID, "strTemplateBillID");
            return m_clsDAO.DeteleTemplateBillMaster(strTemplateBillID);
        }
    }
}
