namespace DataDeal.CIHDDictAdmin
{
    public partial class ChargeTypeDictRules
    {
        /// <summary>
        /// 新就诊号
        /// </summary>
        public int FetchVisitNo(ref int nVisitNo)
        {
            return m_clsDAO.FetchVisitNo(ref nVisitNo);
        }

        /// <summary>
        /// 费别代码，名称必填
        /// </summary>
        public int GetChargeTypeByName(string strChargeTypeName, ref int nChargeTypeCode)
        {
            m_clsValidate.CheckRequired(strChargeTypeName, "strChargeTypeName");
            return m_clsDAO.GetChargeTypeByName(strChargeTypeName, ref nChargeTypeCode);
        }
    }
}
