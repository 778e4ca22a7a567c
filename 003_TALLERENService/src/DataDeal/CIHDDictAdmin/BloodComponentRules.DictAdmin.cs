using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class BloodComponentRules
    {
        /// <summary>
        /// 血液成分字典
        /// </summary>
        public int GetBloodComponentList(ref IHDBloodComponentList clsListBloodComponent)
        {
            m_clsValidate.CheckRequired(clsListBloodComponent, "clsListBloodComponent");
            return m_clsDAO.GetBloodComponentList(ref clsListBloodComponent);
        }
    }
}
