using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class ReckItemClassDictRules
    {
        /// <summary>
        /// 核算项目分类字典
        /// </summary>
        public int GetReckItemClassDictList(ref IHDReckItemClassDictInfoList clsListReckItemClassDictInfo)
        {
            m_clsValidate.CheckRequired(clsListReckItemClassDictInfo, "clsListReckItemClassDictInfo");
            return m_clsDAO.GetReckItemClassDictList(ref clsListReckItemClassDictInfo);
        }
    }
}
