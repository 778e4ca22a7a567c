/*
 * Reads the bed approved-type dictionary through the DAOBase helpers on the NHibernate session
 * passed in.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedApprovedTypeDictDAO：数据访问
    /// </summary>
    public class BedApprovedTypeDictDAO : DAOBase
    {
        public BedApprovedTypeDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 床位编制类型字典，按序号排序
        /// </summary>
        public int GetBedApprovedTypeList(ref IHDBedApprovedTypeList clsListBedApprovedType)
        {
            // Rows arrive in serial_no order, and each becomes one IHDBedApprovedType; Fill's
            // result is returned as is.
            return Fill(clsListBedApprovedType, Sql("SELECT serial_no, bed_approved_type, bed_approved_type_name, input_code FROM bed_approved_type_dict ORDER BY serial_no"), clsRow =>
            {
                IHDBedApprovedType cls = new IHDBedApprovedType();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // The bed_approved_type column is converted with ReadEnum into
                // IHDEnumBedApprovedType rather than kept as text.
                cls.eBedApprovedType = ReadEnum<IHDEnumBedApprovedType>(clsRow, "bed_approved_type");
                cls.strBedApprovedTypeName = ReadString(clsRow, "bed_approved_type_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
