/*
 * Requires the media type list to be supplied before MediaTypeDictDAO fills it. The DAO's count is
 * returned unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MediaTypeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class MediaTypeDictRules : RulesBase<MediaTypeDictDAO, MediaTypeDictValidate>
    {
        public MediaTypeDictRules(MediaTypeDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 媒质类型字典
        /// </summary>
        public int GetMediaTypeList(ref IHDMediaTypeList clsListMediaType)
        {
            // The check runs before the query is issued.
            m_clsValidate.CheckRequired(clsListMediaType, "clsListMediaType");
            return m_clsDAO.GetMediaTypeList(ref clsListMediaType);
        }
    }
}
