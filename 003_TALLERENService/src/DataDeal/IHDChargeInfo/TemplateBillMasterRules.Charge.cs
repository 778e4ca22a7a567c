using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    public partial class TemplateBillMasterRules
    {
        /// <summary>
        /// 写入模板单主记录：单号、科室必填
        /// </summary>
        public int InsertTemplateBillMaster(IHDTemplateBillMaster clsTemplateBillInfo)
        {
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
            m_clsValidate.CheckRequired(strTemplateBillID, "strTemplateBillID");
            return m_clsDAO.DeteleTemplateBillMaster(strTemplateBillID);
        }
    }
}
