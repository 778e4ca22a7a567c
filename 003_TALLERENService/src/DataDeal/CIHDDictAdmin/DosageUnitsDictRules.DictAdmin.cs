using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DosageUnitsDictRules
    {
        /// <summary>
        /// 剂量单位字典
        /// </summary>
        public int GetDosageUnitList(ref IHDDosageUnitList clsListDosageUnit)
        {
            m_clsValidate.CheckRequired(clsListDosageUnit, "clsListDosageUnit");
            return m_clsDAO.GetDosageUnitList(ref clsListDosageUnit);
        }
    }
}
