using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DosageUnitsDictRules
    {
        /// <summary>
        /// 全部剂量单位
        /// </summary>
        public int GetDosageUnit(ref IHDDosageUnitList list)
        {
            m_clsValidate.CheckRequired(list, "clsListDosageUnit");
            return m_clsDAO.GetDosageUnit(ref list);
        }
    }
}
