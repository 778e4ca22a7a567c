/*
 * Fills the caller's IHBillUnitsList from bill_units_dict in serial_no order, building one
 * IHBillUnits per row with the Read helpers inherited from DAOBase.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BillUnitsDictDAO：数据访问
    /// </summary>
    public class BillUnitsDictDAO : DAOBase
    {
        public BillUnitsDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 计价单位字典，按序号排序
        /// </summary>
        public int GetBillUnitsList(ref IHBillUnitsList clsListBillUnits)
        {
            // The four selected columns map one to one onto IHBillUnits fields. A column added to
            // the SELECT only reaches the object if a matching Read call is added to the lambda.
            return Fill(clsListBillUnits, Sql("SELECT serial_no, bill_units_code, bill_units_name, input_code FROM bill_units_dict ORDER BY serial_no"), clsRow =>
            {
                IHBillUnits cls = new IHBillUnits();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                cls.strBillUnitsCode = ReadString(clsRow, "bill_units_code");
                cls.strBillUnitsName = ReadString(clsRow, "bill_units_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
