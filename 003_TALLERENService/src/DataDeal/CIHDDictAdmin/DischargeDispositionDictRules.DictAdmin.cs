using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DischargeDispositionDictRules
    {
        /// <summary>
        /// 出院方式字典
        /// </summary>
        public int GetDischargeDispositionDictList(ref IHDDischargeTypeList clsListDischargeType)
        {
            m_clsValidate.CheckRequired(clsListDischargeType, "clsListDischargeType");
            return m_clsDAO.GetDischargeDispositionDictList(ref clsListDischargeType);
        }
    }
}
