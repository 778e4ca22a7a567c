/*
 * Declares one rule operation, which updates a single quality feedback message.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 病案质量反馈规则接口
    /// </summary>
    public interface IMedicalQcMsgRule
    {
        int UpdateMedicalQCMSG(IHDMedicalQCMSG clsMedicalQCMSG);
    }
}
