/*
 * Reads the anaesthesia-method dictionary through the DAOBase helpers on the NHibernate session
 * passed in.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// AnaesthesiaDictDAO：数据访问
    /// </summary>
    public class AnaesthesiaDictDAO : DAOBase
    {
        public AnaesthesiaDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 麻醉方法字典，按序号排序
        /// </summary>
        public int GetAnaesthesiaList(ref IHDAnaesthesiaList clsListAnaesthesia)
        {
            return Fill(clsListAnaesthesia, Sql("SELECT serial_no, anaesthesia_code, anaesthesia_name, input_code FROM anaesthesia_dict ORDER BY serial_no"), clsRow =>
            {
                IHDAnaesthesia cls = new IHDAnaesthesia();
                cls.nSerialNO = ReadInt(clsRow, "serial_no");
                // The code column is read with ReadChar into chAnaesthesiaCode, unlike the string
                // codes of the other dictionaries; each name read must match a column in the
                // SELECT.
                cls.chAnaesthesiaCode = ReadChar(clsRow, "anaesthesia_code");
                cls.strAnaesthesiaName = ReadString(clsRow, "anaesthesia_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
