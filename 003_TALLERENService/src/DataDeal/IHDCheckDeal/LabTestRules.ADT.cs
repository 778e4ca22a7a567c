using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    public partial class LabTestRules
    {
        /// <summary>
        /// 由 DAOBase 形式的 DAO 建立
        /// </summary>
        public LabTestRules(DAOBase clsDAO) : base((LabTestDAO)clsDAO) { }

        /// <summary>
        /// 在院病人的检验结果提示
        /// </summary>
        public int GetInHospitalRemindCaption(IHDRemindCaptionQry clsRemindCaptionQry, ref IHDRemindCaptionList clsListRemindCaption)
        {
            m_clsValidate.CheckRequired(clsRemindCaptionQry, "clsRemindCaptionQry");
            m_clsValidate.CheckRequired(clsListRemindCaption, "clsListRemindCaption");
            return m_clsDAO.GetRemindCaption(clsRemindCaptionQry, true, ref clsListRemindCaption);
        }

        /// <summary>
        /// 不在院病人的检验结果提示
        /// </summary>
        public int GetOutHospitalRemindCaption(IHDRemindCaptionQry clsRemindCaptionQry, ref IHDRemindCaptionList clsListRemindCaption)
        {
            m_clsValidate.CheckRequired(clsRemindCaptionQry, "clsRemindCaptionQry");
            m_clsValidate.CheckRequired(clsListRemindCaption, "clsListRemindCaption");
            return m_clsDAO.GetRemindCaption(clsRemindCaptionQry, false, ref clsListRemindCaption);
        }
    }
}
