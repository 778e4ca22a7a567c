using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class MediaDictRules
    {
        /// <summary>
        /// 媒质信息，名称必填
        /// </summary>
        public int GetMediaInfoByMediaName(string strMediaName, out IHDMediaInfo clsMediaInfo)
        {
            m_clsValidate.CheckRequired(strMediaName, "strMediaName");
            return m_clsDAO.GetMediaInfoByMediaName(strMediaName, out clsMediaInfo);
        }
    }
}
