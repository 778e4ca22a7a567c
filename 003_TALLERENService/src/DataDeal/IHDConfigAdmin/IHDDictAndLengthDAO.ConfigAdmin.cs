using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class IHDDictAndLengthDAO
    {
        /// <summary>
        /// 门诊号表中出现的科室，作为字典项
        /// </summary>
        public int GetClinicIndexDeptInfo(ref IHDDictAndLength clsDictAndLength)
        {
            return FillDict(clsDictAndLength, Sql("SELECT DISTINCT d.dept_code AS item_code, d.dept_name AS item_name, d.input_code FROM dept_dict d"
                + " JOIN clinic_index c ON c.clinic_dept = d.dept_code ORDER BY d.dept_code"));
        }

        /// <summary>
        /// 药库中的药品，作为字典项
        /// </summary>
        public int GetDrugStockInfo(string strStorage, ref IHDDictAndLength clsDictAndLength)
        {
            return FillDict(clsDictAndLength, Sql("SELECT DISTINCT drug_code AS item_code, drug_name AS item_name, input_code FROM drug_stock WHERE storage = :storage ORDER BY drug_code")
                .SetParam("storage", strStorage));
        }

        private int FillDict(IHDDictAndLength clsDictAndLength, NHibernate.IQuery clsQuery)
        {
            if (clsDictAndLength.clsListDict == null)
            {
                clsDictAndLength.clsListDict = new IHDDictList();
            }
            return Fill(clsDictAndLength.clsListDict, clsQuery, clsRow =>
            {
                IHDDict cls = new IHDDict();
                cls.strItemCode = ReadString(clsRow, "item_code");
                cls.strItemName = ReadString(clsRow, "item_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
