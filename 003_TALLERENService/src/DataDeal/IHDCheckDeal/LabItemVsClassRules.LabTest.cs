namespace DataDeal.IHDCheckDeal
{
    public partial class LabItemVsClassRules
    {
        /// <summary>
        /// 检验项目的指标归类：项目编码必填
        /// </summary>
        public int GetItemClassByItemCode(string strItemCode, ref string strItemClass)
        {
            m_clsValidate.CheckRequired(strItemCode, "strItemCode");
            return m_clsDAO.GetItemClassByItemCode(strItemCode, ref strItemClass);
        }
    }
}
