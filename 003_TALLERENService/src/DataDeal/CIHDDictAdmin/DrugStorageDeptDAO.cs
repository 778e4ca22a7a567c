/*
 * Reads drug_storage_dept in two ways: a single row for one storage code, or the whole table
 * grouped by storage_type into one IHDDrugStorageDept per type with its storages. ReadStorage maps
 * a row the same way for both, so each query must keep selecting its four columns.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DrugStorageDeptDAO：数据访问
    /// </summary>
    public class DrugStorageDeptDAO : DAOBase
    {
        public DrugStorageDeptDAO(ISession session) : base(session) { }

        /// <summary>
        /// 库房编码对应的库房
        /// </summary>
        public int GetDrugStorageDept(string strStorageCode, ref IHDDrugStorage clsDrugStorage)
        {
            IList<IDictionary> list = Select(Sql("SELECT storage_code, storage_name, storage_type, upper_storage_code FROM drug_storage_dept WHERE storage_code = :code").SetParam("code", strStorageCode));
            // On no match, clsDrugStorage is left untouched and 0 is returned; when several rows
            // match, only the first is mapped.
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
            // The list is cleared here because the grouping below only appends to whatever the
            // list already holds.
            clsListDrugStorageDept.Clear();
            IList<IDictionary> listRow = Select(Sql("SELECT storage_code, storage_name, storage_type, upper_storage_code FROM drug_storage_dept ORDER BY storage_type, storage_code"));
            foreach (IDictionary clsRow in listRow)
            {
                string strType = ReadString(clsRow, "storage_type");
                // Groups are found by a linear search on storage type; for example, rows S1/A,
                // S2/A and S3/B give two groups, A with S1 and S2, and B with S3.
                IHDDrugStorageDept clsDept = clsListDrugStorageDept.Find(clsStorageDept => clsStorageDept.strStorageType == strType);
                if (clsDept == null)
                {
                    clsDept = new IHDDrugStorageDept();
                    clsDept.strStorageType = strType;
                    clsDept.clsListDrugStorage = new IHDDrugStorageList();
                    clsListDrugStorageDept.Add(clsDept);
                }
                clsDept.clsListDrugStorage.Add(ReadStorage(clsRow));
            }
            // Returns the number of storage rows, 3 in that example, not the number of type
            // groups.
            return listRow.Count;
        }

        /// <summary>
        /// Shared by both queries, so a change to the mapped columns affects both the single lookup
        /// and the grouped listing.
        /// </summary>
        private static IHDDrugStorage ReadStorage(IDictionary clsRow)
        {
            IHDDrugStorage cls = new IHDDrugStorage();
            cls.strStorageCode = ReadString(clsRow, "storage_code");
            cls.strStorageName = ReadString(clsRow, "storage_name");
            cls.strStorageType = ReadString(clsRow, "storage_type");
            cls.strUpperStorageCode = ReadString(clsRow, "upper_storage_code");
            return cls;
        }
    }
}
