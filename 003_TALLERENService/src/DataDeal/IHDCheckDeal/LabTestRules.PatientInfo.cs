using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    public partial class LabTestRules
    {
        /// <summary>
        /// 病人一次就诊的全部检验申请，病人ID必填
        /// </summary>
        public int GetPatLabTestAllList(IHDPatLabTestQry clsQry, ref IHDLabTestApplyList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsPatLabTestQry");
            m_clsValidate.CheckRequired(clsQry.strPatID, "clsPatLabTestQry.strPatID");
            m_clsValidate.CheckRequired(clsList, "lstLabTestApply");
            return m_clsDAO.GetPatLabTestAllList(clsQry, ref clsList);
        }
    }
}
