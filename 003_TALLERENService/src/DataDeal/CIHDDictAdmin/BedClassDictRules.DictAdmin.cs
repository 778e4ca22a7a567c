using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class BedClassDictRules
    {
        /// <summary>
        /// 床位等级字典
        /// </summary>
        public int GetBedClassList(ref IHDBedClassList clsListBedClass)
        {
            m_clsValidate.CheckRequired(clsListBedClass, "clsListBedClass");
            return m_clsDAO.GetBedClassList(ref clsListBedClass);
        }
    }
}
