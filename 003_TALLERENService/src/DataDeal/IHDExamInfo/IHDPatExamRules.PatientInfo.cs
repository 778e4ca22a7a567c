using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class IHDPatExamRules
    {
        /// <summary>
        /// 病人一次就诊的检查主记录，病人ID必填
        /// </summary>
        public int GetFZPatExamMasterList(IHDPatExamQry clsQry, ref IHDPatExamList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsPatExamQry");
            m_clsValidate.CheckRequired(clsQry.strPatID, "clsPatExamQry.strPatID");
            m_clsValidate.CheckRequired(clsList, "lstPatExam");
            return m_clsDAO.GetFZPatExamMasterList(clsQry, ref clsList);
        }
    }
}
