using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DrugStorageDeptRules
    {
        /// <summary>
        /// 库房信息，库房编码必填
        /// </summary>
        public int GetDrugStorageDept(string strStorageCode, ref IHDDrugStorage clsDrugStorage)
        {
            m_clsValidate.CheckRequired(strStorageCode, "strStorageCode");
            return m_clsDAO.GetDrugStorageDept(strStorageCode, ref clsDrugStorage);
        }

        /// <summary>
        /// 药品的库房对照关系
        /// </summary>
        public int GetDrugStorageDeptInfo(ref IHDDrugStorageDeptList clsListDrugStorageDept)
        {
            m_clsValidate.CheckRequired(clsListDrugStorageDept, "clsListDrugStorageDept");
            return m_clsDAO.GetDrugStorageDeptInfo(ref clsListDrugStorageDept);
        }
    }
}
