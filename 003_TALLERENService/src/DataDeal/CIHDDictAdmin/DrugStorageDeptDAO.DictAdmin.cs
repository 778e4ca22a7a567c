using System.Collections;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DrugStorageDeptDAO
    {
        /// <summary>
        /// 库房编码对应的库房
        /// </summary>
        public int GetDrugStorageDept(string strStorageCode, ref IHDDrugStorage clsDrugStorage)
        {
            IList<IDictionary> list = Select(Sql("SELECT storage_code, storage_name, storage_type, upper_storage_code FROM drug_storage_dept WHERE storage_code = :code").P("code", strStorageCode));
            if (list.Count > 0)
            {
                clsDrugStorage = ReadStorage(list[0]);
            }
            return list.Count;
        }

        /// <summary>
        /// 全部库房，按库房类型分组
        /// </summary>
        public int GetDrugStorageDeptInfo(ref IHDDrugStorageDeptList clsListDrugStorageDept)
        {
            clsListDrugStorageDept.Clear();
            IList<IDictionary> listRow = Select(Sql("SELECT storage_code, storage_name, storage_type, upper_storage_code FROM drug_storage_dept ORDER BY storage_type, storage_code"));
            foreach (IDictionary r in listRow)
            {
                string strType = S(r, "storage_type");
                IHDDrugStorageDept clsDept = clsListDrugStorageDept.Find(x => x.strStorageType == strType);
                if (clsDept == null)
                {
                    clsDept = new IHDDrugStorageDept();
                    clsDept.strStorageType = strType;
                    clsDept.clsListDrugStorage = new IHDDrugStorageList();
                    clsListDrugStorageDept.Add(clsDept);
                }
                clsDept.clsListDrugStorage.Add(ReadStorage(r));
            }
            return listRow.Count;
        }

        private static IHDDrugStorage ReadStorage(IDictionary r)
        {
            IHDDrugStorage cls = new IHDDrugStorage();
            cls.strStorageCode = S(r, "storage_code");
            cls.strStorageName = S(r, "storage_name");
            cls.strStorageType = S(r, "storage_type");
            cls.strUpperStorageCode = S(r, "upper_storage_code");
            return cls;
        }
    }
}
