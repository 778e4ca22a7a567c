/*
 * Loads the medical record value dictionary into a caller's list in serial-number order. The value
 * code is read as a single char.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MrValueDictDAO：数据访问
    /// </summary>
    public class MrValueDictDAO : DAOBase
    {
        public MrValueDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病案价值字典，按序号排序
        /// </summary>
        public int GetMRValueList(ref IHDMRValueList clsListMRValue)
        {
            // Each row becomes a new IHDMRValue with four fields. The returned count comes from
            // Fill.
            return Fill(clsListMRValue, Sql("SELECT serial_no, mr_value_code, mr_value_name, input_code FROM mr_value_dict ORDER BY serial_no"), clsRow =>
            {
                IHDMRValue cls = new IHDMRValue();
                cls.nSerialNO = ReadInt(clsRow, "serial_no");
                // mr_value_code is read with ReadChar into chMRValueCode.
                cls.chMRValueCode = ReadChar(clsRow, "mr_value_code");
                cls.strMrValueName = ReadString(clsRow, "mr_value_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
