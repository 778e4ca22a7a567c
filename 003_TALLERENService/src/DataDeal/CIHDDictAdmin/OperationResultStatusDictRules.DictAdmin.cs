using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class OperationResultStatusDictRules
    {
        /// <summary>
        /// 手术结果状态字典
        /// </summary>
        public int GetOperationResultStatus(ref IHDOperationResultStatusList clsListOperationResultStatus)
        {
            m_clsValidate.CheckRequired(clsListOperationResultStatus, "clsListOperationResultStatus");
            return m_clsDAO.GetOperationResultStatus(ref clsListOperationResultStatus);
        }
    }
}
