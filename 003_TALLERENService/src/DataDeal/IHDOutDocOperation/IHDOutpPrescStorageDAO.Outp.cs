using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    public partial class IHDOutpPrescStorageDAO
    {
        /// <summary>
        /// 费别名称的存储类型下的药房，按药房编码
        /// </summary>
        public int SearchOutpPrescStorage(string strChargeTypeName, ref IHDOutpPrescStorageList clsListOutpPrescStorage)
        {
            return Fill(clsListOutpPrescStorage, Sql("SELECT d.* FROM drug_storage_dept d JOIN charge_type_dict c ON c.storage_type = d.storage_type"
                + " WHERE c.charge_type_name = :name ORDER BY d.storage_code").P("name", strChargeTypeName), r =>
            {
                IHDOutpPrescStorage c = new IHDOutpPrescStorage();
                c.strStorageCode = S(r, "storage_code");
                c.strStorageName = S(r, "storage_name");
                c.strStorageType = S(r, "storage_type");
                return c;
            });
        }
    }
}
