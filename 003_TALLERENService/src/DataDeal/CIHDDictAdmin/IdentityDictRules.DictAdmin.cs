using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class IdentityDictRules
    {
        /// <summary>
        /// 身份字典
        /// </summary>
        public int GetIdentityList(ref IHDIdentityList clsListIdentity)
        {
            m_clsValidate.CheckRequired(clsListIdentity, "clsListIdentity");
            return m_clsDAO.GetIdentityList(ref clsListIdentity);
        }
    }
}
