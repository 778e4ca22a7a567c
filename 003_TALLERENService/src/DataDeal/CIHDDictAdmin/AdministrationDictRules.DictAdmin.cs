using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class AdministrationDictRules
    {
        /// <summary>
        /// 给药途径字典
        /// </summary>
        public int GetDrugAdminList(ref IHDDrugAdminList clsListDrugAdmin)
        {
            m_clsValidate.CheckRequired(clsListDrugAdmin, "clsListDrugAdmin");
            return m_clsDAO.GetDrugAdminList(ref clsListDrugAdmin);
        }
    }
}
