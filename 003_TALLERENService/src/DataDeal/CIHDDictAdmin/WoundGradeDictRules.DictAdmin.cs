using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class WoundGradeDictRules
    {
        /// <summary>
        /// 切口等级字典
        /// </summary>
        public int GetWoundGradeList(ref IHDWoundGradeList clsListWoundGrade)
        {
            m_clsValidate.CheckRequired(clsListWoundGrade, "clsListWoundGrade");
            return m_clsDAO.GetWoundGradeList(ref clsListWoundGrade);
        }
    }
}
