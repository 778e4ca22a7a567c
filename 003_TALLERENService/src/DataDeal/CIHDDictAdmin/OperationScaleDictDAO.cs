/*
 * Loads every row of operation_scale_dict in serial_no order into the caller's
 * IHDOperationScaleList through Fill, one IHDOperationScale per row.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationScaleDictDAO：数据访问
    /// </summary>
    public class OperationScaleDictDAO : DAOBase
    {
        public OperationScaleDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 手术等级字典，按序号排序
        /// </summary>
        public int GetOperationScaleList(ref IHDOperationScaleList clsListOperationScale)
        {
            // The list order follows serial_no, not the scale code.
            return Fill(clsListOperationScale, Sql("SELECT serial_no, operation_scale, operation_scale_name, input_code FROM operation_scale_dict ORDER BY serial_no"), clsRow =>
            {
                IHDOperationScale cls = new IHDOperationScale();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // The scale column goes through ReadEnum into IHDEnumOperationScale; serial number
                // and input code are read as a plain int and string.
                cls.eOperationScale = ReadEnum<IHDEnumOperationScale>(clsRow, "operation_scale");
                cls.strOperationScaleName = ReadString(clsRow, "operation_scale_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
