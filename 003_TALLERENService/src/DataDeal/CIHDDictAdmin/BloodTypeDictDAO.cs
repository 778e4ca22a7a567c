/*
 * Loads blood_type_dict in serial_no order into the caller's IHDBloodTypeList. Each row becomes an
 * object holding the serial number, code and name.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BloodTypeDictDAO：数据访问
    /// </summary>
    public class BloodTypeDictDAO : DAOBase
    {
        public BloodTypeDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 血型字典，按序号排序
        /// </summary>
        public int GetBloodTypeList(ref IHDBloodTypeList clsListBloodType)
        {
            return Fill(clsListBloodType, Sql("SELECT serial_no, blood_type_code, blood_type_name FROM blood_type_dict ORDER BY serial_no"), clsRow =>
            {
                // The list type is IHDBloodTypeList, but the objects created here are
                // LANNEVELBloodType; Fill adds each one the lambda returns.
                LANNEVELBloodType cls = new LANNEVELBloodType();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                cls.strBloodTypeCode = ReadString(clsRow, "blood_type_code");
                cls.strBloodTypeName = ReadString(clsRow, "blood_type_name");
                return cls;
            });
        }
    }
}
