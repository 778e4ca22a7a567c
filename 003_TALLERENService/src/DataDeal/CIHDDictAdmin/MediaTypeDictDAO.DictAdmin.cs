using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class MediaTypeDictDAO
    {
        /// <summary>
        /// 媒质类型字典，按序号排序
        /// </summary>
        public int GetMediaTypeList(ref IHDMediaTypeList clsListMediaType)
        {
            return Fill(clsListMediaType, Sql("SELECT serial_no, media_name, media_code, input_code FROM media_type_dict ORDER BY serial_no"), r =>
            {
                IHDMediaType cls = new IHDMediaType();
                cls.nSerialNO = N(r, "serial_no");
                cls.strMediaName = S(r, "media_name");
                cls.nMediaCode = N(r, "media_code");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}
