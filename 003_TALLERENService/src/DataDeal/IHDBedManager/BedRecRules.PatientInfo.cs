namespace DataDeal.IHDBedManager
{
    public partial class BedRecRules
    {
        /// <summary>
        /// 按病区与床标号取床号：两者必填
        /// </summary>
        public int GetBedNoByWardCodeAndBedLabel(string strWardCode, string strBedLabel, ref int nBedNo)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(strBedLabel, "strBedLabel");
            return m_clsDAO.GetBedNoByWardCodeAndBedLabel(strWardCode, strBedLabel, ref nBedNo);
        }
    }
}
