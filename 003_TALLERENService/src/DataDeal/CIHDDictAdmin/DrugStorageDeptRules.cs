/*
 * Checks arguments before each DrugStorageDeptDAO call and returns the DAO's row count. The single
 * lookup needs the storage code, and the grouped listing needs the result list.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DrugStorageDeptRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DrugStorageDeptRules : RulesBase<DrugStorageDeptDAO, DrugStorageDeptValidate>
    {
        public DrugStorageDeptRules(DrugStorageDeptDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 库房信息，库房编码必填
        /// </summary>
        public int GetDrugStorageDept(string strStorageCode, ref IHDDrugStorage clsDrugStorage)
        {
            // clsDrugStorage is an output, so only the code is checked.
            m_clsValidate.CheckRequired(strStorageCode, "strStorageCode");
            return m_clsDAO.GetDrugStorageDept(strStorageCode, ref clsDrugStorage);
        }

        /// <summary>
        /// 药品的库房对照关系
        /// </summary>
        public int GetDrugStorageDeptInfo(ref IHDDrugStorageDeptList clsListDrugStorageDept)
        {
            // The DAO calls Clear on this list, so it must exist before the call.
            m_clsValidate.CheckRequired(clsListDrugStorageDept, "clsListDrugStorageDept");
            return m_clsDAO.GetDrugStorageDeptInfo(ref clsListDrugStorageDept);
        }
    }
}
