/*
 * Looks up one media entry by name. Its name, type, host, port, user name and user_pwd columns are
 * copied into a new IHDMediaInfo, which is returned through an out parameter along with the match
 * count.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MediaDictDAO：数据访问
    /// </summary>
    public class MediaDictDAO : DAOBase
    {
        public MediaDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 媒质名称对应的媒质信息
        /// </summary>
        public int GetMediaInfoByMediaName(string strMediaName, out IHDMediaInfo clsMediaInfo)
        {
            // The out object is created before the query, so callers always get an IHDMediaInfo,
            // with default fields when nothing matches.
            clsMediaInfo = new IHDMediaInfo();
            IList<IDictionary> list = Select(Sql("SELECT media_name, media_type, host_name, port, user_name, user_pwd FROM media_dict WHERE media_name = :media_name")
                .SetParam("media_name", strMediaName));
            // If several rows share the name, only the first one returned is copied; there is no
            // ORDER BY to decide which.
            if (list.Count > 0)
            {
                IDictionary clsRow = list[0];
                clsMediaInfo.strMediaName = ReadString(clsRow, "media_name");
                clsMediaInfo.strMediaType = ReadString(clsRow, "media_type");
                clsMediaInfo.strHostName = ReadString(clsRow, "host_name");
                clsMediaInfo.strPort = ReadString(clsRow, "port");
                clsMediaInfo.strUserName = ReadString(clsRow, "user_name");
                clsMediaInfo.strUserPWD = ReadString(clsRow, "user_pwd");
            }
            // The return value is the number of matches. A result of 0 means the object was left
            // at its defaults.
            return list.Count;
        }
    }
}
