using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class MrValueDictRules
    {
        /// <summary>
        /// 病案价值字典
        /// </summary>
        public int GetMRValueList(ref IHDMRValueList clsListMRValue)
        {
            m_clsValidate.CheckRequired(clsListMRValue, "clsListMRValue");
            return m_clsDAO.GetMRValueList(ref clsListMRValue);
        }
    }
}
