using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class OperationRules
    {
        /// <summary>
        /// 在会话上建手术规则（带默认校验）
        /// </summary>
        public OperationRules(ISession session) : this(new OperationDAO(session)) { }

        /// <summary>
        /// 一次住院的手术，病人ID必填
        /// </summary>
        public int GetPatOperInfo(string strPatientID, int nVisitID, ref IHDPatOperationInfoList clsList)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsList, "lstPatOperationInfo");
            return m_clsDAO.GetPatOperInfo(strPatientID, nVisitID, ref clsList);
        }
    }
}
