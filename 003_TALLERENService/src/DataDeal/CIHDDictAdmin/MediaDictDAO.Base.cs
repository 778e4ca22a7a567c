using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class MediaDictDAO
    {
        /// <summary>
        /// 媒质名称对应的媒质信息
        /// </summary>
        public int GetMediaInfoByMediaName(string strMediaName, out IHDMediaInfo clsMediaInfo)
        {
            clsMediaInfo = new IHDMediaInfo();
            IList list = Select(Sql("SELECT media_name, media_type, host_name, port, user_name, user_pwd FROM media_dict WHERE media_name = :media_name")
                .P("media_name", strMediaName)) as IList;
            if (list.Count > 0)
            {
                IDictionary r = (IDictionary)list[0];
                clsMediaInfo.strMediaName = S(r, "media_name");
                clsMediaInfo.strMediaType = S(r, "media_type");
                clsMediaInfo.strHostName = S(r, "host_name");
                clsMediaInfo.strPort = S(r, "port");
                clsMediaInfo.strUserName = S(r, "user_name");
                clsMediaInfo.strUserPWD = S(r, "user_pwd");
            }
            return list.Count;
        }
    }
}
