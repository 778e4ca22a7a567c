/*
 * Loads all of bed_type_dict in serial_no order into the caller's IHDBedTypeList, one IHDBedType
 * per row, each built by the lambda that Fill calls.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedTypeDictDAO：数据访问
    /// </summary>
    public class BedTypeDictDAO : DAOBase
    {
        public BedTypeDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 床位类型字典，按序号排序
        /// </summary>
        public int GetBedTypeList(ref IHDBedTypeList clsListBedType)
        {
            return Fill(clsListBedType, Sql("SELECT serial_no, bed_type, bed_type_name, input_code FROM bed_type_dict ORDER BY serial_no"), clsRow =>
            {
                IHDBedType cls = new IHDBedType();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // Unlike the text columns, bed_type goes through ReadEnum, so the object holds an
                // IHDEnumBedType value rather than the raw column.
                cls.eBedType = ReadEnum<IHDEnumBedType>(clsRow, "bed_type");
                cls.strBedTypeName = ReadString(clsRow, "bed_type_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
