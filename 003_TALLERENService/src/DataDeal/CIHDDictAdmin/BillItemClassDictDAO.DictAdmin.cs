using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class BillItemClassDictDAO
    {
        /// <summary>
        /// 收据费用分类字典，按序号排序
        /// </summary>
        public int GetBillItemClassDictList(ref IHDBillItemClassDictInfoList clsListBillItemClassDictInfo)
        {
            return Fill(clsListBillItemClassDictInfo, Sql("SELECT serial_no, class_code, class_name, input_code FROM bill_item_class_dict ORDER BY serial_no"), r =>
            {
                IHDBillItemClassDictInfo cls = new IHDBillItemClassDictInfo();
                cls.nSerialNo = N(r, "serial_no");
                cls.strClassCode = C(r, "class_code");
                cls.strClassName = S(r, "class_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}
