using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class OtherExamClassDictRules
    {
        /// <summary>
        /// 其他检查类别
        /// </summary>
        public int GetOtherExamClassList(ref IHDOtherExamClassDictList clsListOtherExamClass)
        {
            m_clsValidate.CheckRequired(clsListOtherExamClass, "clsListOtherExamClass");
            return m_clsDAO.GetOtherExamClassList(ref clsListOtherExamClass);
        }
    }
}
