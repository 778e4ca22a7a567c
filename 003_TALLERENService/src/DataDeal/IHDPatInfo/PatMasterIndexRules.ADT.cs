using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatMasterIndexRules
    {
        /// <summary>
        /// 由 DAOBase 形式的 DAO 建立
        /// </summary>
        public PatMasterIndexRules(DAOBase clsDAO) : base((PatMasterIndexDAO)clsDAO) { }

        /// <summary>
        /// 住院记录
        /// </summary>
        public int GetPatVisitInfo(IHDPatVisitQry clsPatVisitQry, ref IHDPatVisitInfoList clsListPatVisitInfo)
        {
            m_clsValidate.CheckRequired(clsPatVisitQry, "clsPatVisitQry");
            m_clsValidate.CheckRequired(clsListPatVisitInfo, "clsListPatVisitInfo");
            return m_clsDAO.GetPatVisitInfo(clsPatVisitQry, ref clsListPatVisitInfo);
        }

        /// <summary>
        /// 改住院记录，病人ID与住院次必填
        /// </summary>
        public int UpdatePatVisitInfo(IHDPatVisitInfo clsPatVisitInfo)
        {
            m_clsValidate.CheckRequired(clsPatVisitInfo, "clsPatVisitInfo");
            m_clsValidate.CheckRequired(clsPatVisitInfo.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsPatVisitInfo.nVisitID, "nVisitID");
            return m_clsDAO.UpdatePatVisitInfo(clsPatVisitInfo);
        }
    }
}
