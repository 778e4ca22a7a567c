using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MediaDictRules 的 ref 调用形式（service 以 ref 传媒质信息）
    /// </summary>
    public static class MediaDictRulesRefCall
    {
        /// <summary>
        /// 媒质信息，名称必填
        /// </summary>
        public static int GetMediaInfoByMediaName(this MediaDictRules clsRules, string strMediaName, ref IHDMediaInfo clsMediaInfo)
        {
            return clsRules.GetMediaInfoByMediaName(strMediaName, out clsMediaInfo);
        }
    }
}
