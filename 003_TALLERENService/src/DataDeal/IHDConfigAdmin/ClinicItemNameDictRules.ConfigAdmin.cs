using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class ClinicItemNameDictRules
    {
        /// <summary>
        /// 诊疗项目
        /// </summary>
        public int GetClinicItemList(IHDClinicItemQry clsClinicItemQry, ref IHDClinicItemList clsListClinicItem)
        {
            m_clsValidate.CheckRequired(clsClinicItemQry, "clsClinicItemQry");
            m_clsValidate.CheckRequired(clsListClinicItem, "clsListClinicItem");
            return m_clsDAO.GetClinicItemList(clsClinicItemQry, ref clsListClinicItem);
        }
    }
}
