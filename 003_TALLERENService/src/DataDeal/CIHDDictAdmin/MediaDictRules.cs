/*
 * Checks that a media name is given, then lets MediaDictDAO look it up and hand back both the
 * media info and the match count.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MediaDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class MediaDictRules : RulesBase<MediaDictDAO, MediaDictValidate>
    {
        public MediaDictRules(MediaDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 媒质信息，名称必填
        /// </summary>
        public int GetMediaInfoByMediaName(string strMediaName, out IHDMediaInfo clsMediaInfo)
        {
            // The name is checked before the DAO runs its name-based query.
            m_clsValidate.CheckRequired(strMediaName, "strMediaName");
            return m_clsDAO.GetMediaInfoByMediaName(strMediaName, out clsMediaInfo);
        }
    }
}
