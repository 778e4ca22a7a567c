/*
 * Reads all of reck_item_class_dict in serial_no order into the caller's
 * IHDReckItemClassDictInfoList through Fill, one IHDReckItemClassDictInfo per row.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ReckItemClassDictDAO：数据访问
    /// </summary>
    public class ReckItemClassDictDAO : DAOBase
    {
        public ReckItemClassDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 核算项目分类字典，按序号排序
        /// </summary>
        public int GetReckItemClassDictList(ref IHDReckItemClassDictInfoList clsListReckItemClassDictInfo)
        {
            // There is no WHERE clause, so the whole dictionary comes back on each call.
            return Fill(clsListReckItemClassDictInfo, Sql("SELECT serial_no, class_code, class_name, input_code FROM reck_item_class_dict ORDER BY serial_no"), clsRow =>
            {
                IHDReckItemClassDictInfo cls = new IHDReckItemClassDictInfo();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // The class code is kept as a string, not read through ReadEnum or ReadChar.
                cls.strClassCode = ReadString(clsRow, "class_code");
                cls.strClassName = ReadString(clsRow, "class_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
