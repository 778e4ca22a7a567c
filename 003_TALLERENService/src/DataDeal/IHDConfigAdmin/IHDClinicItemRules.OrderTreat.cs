using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class IHDClinicItemRules : IClinicItemRules
    {
        /// <summary>
        /// 临时医嘱表中各医嘱对应的诊疗项目
        /// </summary>
        public int GetClinicItemList(ref IHDClinicItemList list)
        {
            m_clsValidate.CheckRequired(list, "clsListClinicItem");
            return m_clsDAO.GetClinicItemList(ref list);
        }
    }
}
