using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    public partial class IHDPatDiagnosisListRules
    {
        /// <summary>
        /// 病人就诊的病理生理对照列表，病人ID必填
        /// </summary>
        public int GetPatDiagCompList(string strPatID, int nVisitID, ref IHDPatDiagCompList clsListPatDiagComp)
        {
            m_clsValidate.CheckRequired(strPatID, "strPatID");
            m_clsValidate.CheckRequired(clsListPatDiagComp, "clsListPatDiagComp");
            return m_clsDAO.GetPatDiagCompList(strPatID, nVisitID, ref clsListPatDiagComp);
        }
    }
}
