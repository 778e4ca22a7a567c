using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class AreaDictRules
    {
        /// <summary>
        /// 地区编码对应的地区名称，编码必填
        /// </summary>
        public int GetAreaNameByCode(string strAreaCode, ref string strAreaName)
        {
            m_clsValidate.CheckRequired(strAreaCode, "strAreaCode");
            return m_clsDAO.GetAreaNameByCode(strAreaCode, ref strAreaName);
        }
    }
}
