/*
 * Guards each online medical-record operation by checking the required arguments through the
 * shared validator, then passes the same objects straight to the DAO. The DAO's count of affected
 * or found rows is returned unchanged. Nothing is kept between calls; the DAO and validator set at
 * construction are the only state.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrOnLineRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class MrOnLineRule : RulesBase<MrOnLineDAO, MrOnLineValidater>, IMrOnLineRule
    {
        public MrOnLineRule(MrOnLineDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 由接口形式的 DAO 与校验对象建立
        /// </summary>
        public MrOnLineRule(IMrOnLineDAO clsDAO, IMrOnLineValidater clsValidate) : base((MrOnLineDAO)clsDAO)
        {
            // Both interface arguments are cast to the concrete MrOnLineDAO and MrOnLineValidater
            // types, so any other implementation of those interfaces fails the cast when this
            // constructor runs.
            SetValidate((MrOnLineValidater)clsValidate);
        }

        /// <summary>
        /// 插入病案在线记录，病人ID、就诊ID必填
        /// </summary>
        public int InsertMROnLine(IHDMROnLine clsMROnLine)
        {
            // The record is checked before its fields because the next two lines read from it.
            m_clsValidate.CheckRequired(clsMROnLine, "clsMROnLine");
            m_clsValidate.CheckRequired(clsMROnLine.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsMROnLine.nVisitID, "nVisitID");
            return m_clsDAO.InsertMROnLine(clsMROnLine);
        }

        /// <summary>
        /// 病案在线记录交给 strRequestDoctorID（病人、就诊必填），给了状态、申请时间时一并改；返回改动行数
        /// </summary>
        public int UpdateMROnLine(IHDMROnLine clsMROnLine, string strRequestDoctorID)
        {
            m_clsValidate.CheckRequired(clsMROnLine, "clsMROnLine");
            m_clsValidate.CheckRequired(clsMROnLine.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsMROnLine.nVisitID, "nVisitID");
            // Unlike insert, update also requires the doctor who receives the record.
            m_clsValidate.CheckRequired(strRequestDoctorID, "strRequestDoctorID");
            return m_clsDAO.UpdateMROnLine(clsMROnLine, strRequestDoctorID);
        }

        /// <summary>
        /// 删除病人就诊的病案在线记录（给了申请医生时只删该医生的），病人ID必填
        /// </summary>
        public int DeleteMROnLine(string strPatientId, int nVisitId, string strRequestDoctorId)
        {
            // Only the patient is checked; the visit number and doctor go to the DAO as given.
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            return m_clsDAO.DeleteMROnLine(strPatientId, nVisitId, strRequestDoctorId);
        }

        /// <summary>
        /// 病案在线状态列表
        /// </summary>
        public int GetMROnLineStatus(IHDMROnLineQry clsMROnLineQry, ref IHDMROnLineList clsListMROnLine)
        {
            m_clsValidate.CheckRequired(clsMROnLineQry, "clsMROnLineQry");
            m_clsValidate.CheckRequired(clsListMROnLine, "clsListMROnLine");
            return m_clsDAO.GetMROnLineStatus(clsMROnLineQry, ref clsListMROnLine);
        }
    }
}
