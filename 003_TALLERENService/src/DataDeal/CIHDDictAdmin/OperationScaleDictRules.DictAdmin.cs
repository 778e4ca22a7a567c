using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class OperationScaleDictRules
    {
        /// <summary>
        /// 手术等级字典
        /// </summary>
        public int GetOperationScaleList(ref IHDOperationScaleList clsListOperationScale)
        {
            m_clsValidate.CheckRequired(clsListOperationScale, "clsListOperationScale");
            return m_clsDAO.GetOperationScaleList(ref clsListOperationScale);
        }
    }
}
