using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class MediaTypeDictRules
    {
        /// <summary>
        /// 媒质类型字典
        /// </summary>
        public int GetMediaTypeList(ref IHDMediaTypeList clsListMediaType)
        {
            m_clsValidate.CheckRequired(clsListMediaType, "clsListMediaType");
            return m_clsDAO.GetMediaTypeList(ref clsListMediaType);
        }
    }
}
