/*
 * Loads the media type dictionary into a caller's list, ordered by serial number. The serial
 * number and media code are read as ints, and the name and input code as strings.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MediaTypeDictDAO：数据访问
    /// </summary>
    public class MediaTypeDictDAO : DAOBase
    {
        public MediaTypeDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 媒质类型字典，按序号排序
        /// </summary>
        public int GetMediaTypeList(ref IHDMediaTypeList clsListMediaType)
        {
            // Each row becomes a new IHDMediaType with four fields. Ordering by serial_no fixes
            // the list order.
            return Fill(clsListMediaType, Sql("SELECT serial_no, media_name, media_code, input_code FROM media_type_dict ORDER BY serial_no"), clsRow =>
            {
                IHDMediaType cls = new IHDMediaType();
                cls.nSerialNO = ReadInt(clsRow, "serial_no");
                cls.strMediaName = ReadString(clsRow, "media_name");
                cls.nMediaCode = ReadInt(clsRow, "media_code");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
