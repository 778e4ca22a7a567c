/*
 * Reads every row of bill_item_class_dict, ordered by serial_no, into the caller's
 * IHDBillItemClassDictInfoList. Each row becomes an IHDBillItemClassDictInfo inside the lambda
 * given to Fill.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BillItemClassDictDAO：数据访问
    /// </summary>
    public class BillItemClassDictDAO : DAOBase
    {
        public BillItemClassDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 收据费用分类字典，按序号排序
        /// </summary>
        public int GetBillItemClassDictList(ref IHDBillItemClassDictInfoList clsListBillItemClassDictInfo)
        {
            return Fill(clsListBillItemClassDictInfo, Sql("SELECT serial_no, class_code, class_name, input_code FROM bill_item_class_dict ORDER BY serial_no"), clsRow =>
            {
                IHDBillItemClassDictInfo cls = new IHDBillItemClassDictInfo();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // class_code is read with ReadChar, not ReadString, so strClassCode receives a
                // character value despite its name. Keep the field type in step with that reader
                // if either one changes.
                cls.strClassCode = ReadChar(clsRow, "class_code");
                cls.strClassName = ReadString(clsRow, "class_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
