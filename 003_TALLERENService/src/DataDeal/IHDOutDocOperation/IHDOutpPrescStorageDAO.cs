/*
 * Looks up the drug storage departments that serve a charge type: the named row in
 * charge_type_dict gives a storage type, and the drug_storage_dept rows of that type are listed.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// IHDOutpPrescStorageDAO：数据访问
    /// </summary>
    public class IHDOutpPrescStorageDAO : DAOBase
    {
        public IHDOutpPrescStorageDAO(ISession session) : base(session) { }

        /// <summary>
        /// 费别名称的存储类型下的药房，按药房编码
        /// </summary>
        public int SearchOutpPrescStorage(string strChargeTypeName, ref IHDOutpPrescStorageList clsListOutpPrescStorage)
        {
            // The join links departments to the charge type through storage_type. Results are
            // sorted by storage code, and only the code, name and type are mapped from d.*.
            return Fill(clsListOutpPrescStorage, Sql("SELECT d.* FROM drug_storage_dept d JOIN charge_type_dict c ON c.storage_type = d.storage_type"
                + " WHERE c.charge_type_name = :name ORDER BY d.storage_code").SetParam("name", strChargeTypeName), clsRow =>
            {
                IHDOutpPrescStorage clsOutpPrescStorage = new IHDOutpPrescStorage();
                clsOutpPrescStorage.strStorageCode = ReadString(clsRow, "storage_code");
                clsOutpPrescStorage.strStorageName = ReadString(clsRow, "storage_name");
                clsOutpPrescStorage.strStorageType = ReadString(clsRow, "storage_type");
                return clsOutpPrescStorage;
            });
        }
    }
}
