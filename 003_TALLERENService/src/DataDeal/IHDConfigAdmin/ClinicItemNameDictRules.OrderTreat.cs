using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class ClinicItemNameDictRules
    {
        /// <summary>
        /// 查诊疗项目名称字典
        /// </summary>
        public int GetClinicItemList(IHDClinicItemQry q, ref IHDClinicItemList list)
        {
            m_clsValidate.CheckRequired(q, "qryClinicItem");
            m_clsValidate.CheckRequired(list, "clsListClinicItem");
            return m_clsDAO.GetClinicItemList(q, ref list);
        }
    }
}
