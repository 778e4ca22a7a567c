namespace DataDeal.IHDConfigAdmin
{
    public partial class OuterCodingConfigRules
    {
        /// <summary>
        /// 字典表的外码长度，表名必填
        /// </summary>
        public int GetLengthByDictName(string strDictName, ref int nOuterCodeLength)
        {
            m_clsValidate.CheckRequired(strDictName, "strDictName");
            return m_clsDAO.GetLengthByDictName(strDictName, ref nOuterCodeLength);
        }
    }
}
