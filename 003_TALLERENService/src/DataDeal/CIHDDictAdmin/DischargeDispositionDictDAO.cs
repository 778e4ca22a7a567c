/*
 * Loads every row of discharge_disposition_dict, ordered by serial_no, into the caller's list.
 * Each row becomes an IHDDischargeType carrying serial number, type code, name and input code.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DischargeDispositionDictDAO：数据访问
    /// </summary>
    public class DischargeDispositionDictDAO : DAOBase
    {
        public DischargeDispositionDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 出院方式字典，按序号排序
        /// </summary>
        public int GetDischargeDispositionDictList(ref IHDDischargeTypeList clsListDischargeType)
        {
            // Fill receives the list object itself, so the items land in the caller's list, and
            // Fill's result is returned.
            return Fill(clsListDischargeType, Sql("SELECT serial_no, discharge_type_code, discharge_type_name, input_code FROM discharge_disposition_dict ORDER BY serial_no"), clsRow =>
            {
                IHDDischargeType cls = new IHDDischargeType();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // The discharge type code is stored as a single char.
                cls.chDischargeTypeCode = ReadChar(clsRow, "discharge_type_code");
                cls.strDischargeTypeName = ReadString(clsRow, "discharge_type_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
