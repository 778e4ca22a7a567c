/*
 * Reads the whole operation_result_status_dict table in serial_no order and turns each row into an
 * IHDOperationResultStatus, which Fill places in the caller's list.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationResultStatusDictDAO：数据访问
    /// </summary>
    public class OperationResultStatusDictDAO : DAOBase
    {
        public OperationResultStatusDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 手术结果状态字典，按序号排序
        /// </summary>
        public int GetOperationResultStatus(ref IHDOperationResultStatusList clsListOperationResultStatus)
        {
            // There is no WHERE clause, so every row is loaded, and ORDER BY serial_no fixes the
            // order the list receives.
            return Fill(clsListOperationResultStatus, Sql("SELECT serial_no, operation_s_result_status, operation_result_status_name, input_code FROM operation_result_status_dict ORDER BY serial_no"), clsRow =>
            {
                IHDOperationResultStatus cls = new IHDOperationResultStatus();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // The status code is read through ReadEnum as IHDEnumOperationResultStatus, not
                // kept as text.
                cls.eOperationSResultStatus = ReadEnum<IHDEnumOperationResultStatus>(clsRow, "operation_s_result_status");
                cls.strOperationResultStatusName = ReadString(clsRow, "operation_result_status_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
