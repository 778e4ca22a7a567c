/*
 * Validates arguments for vital-sign record calls and forwards them to VitalSignsRecDAO, passing
 * its row count back unchanged. Each method gives the values it needs to
 * m_clsValidate.CheckRequired, each labelled by name, and calls the DAO only after its listed
 * checks have run. The four list overloads share one output list type and differ only in the query
 * shape they accept. The max/min pair shares one DAO method, as does the latest/earliest pair, and
 * each pair differs only in the bool flag passed.
 */
using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// VitalSignsRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class VitalSignsRecRules : RulesBase<VitalSignsRecDAO, VitalSignsRecValidate>
    {
        /// <summary>
        /// There is no ISession overload here, unlike the operation rules classes, so callers must
        /// build the DAO first; m_clsDAO and m_clsValidate used below come from RulesBase.
        /// </summary>
        public VitalSignsRecRules(VitalSignsRecDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 查体征记录
        /// </summary>
        public int GetPatVitalSignsRecList(IHDVitalSignsQry clsVitalSignsQry, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            // Both the filter and the list to be filled are checked, and the list goes by ref so
            // the DAO can hand back a different instance.
            m_clsValidate.CheckRequired(clsVitalSignsQry, "clsVitalSignsQry");
            m_clsValidate.CheckRequired(clsListVitalSignsRec, "clsListVitalSignsRec");
            return m_clsDAO.GetPatVitalSignsRecList(clsVitalSignsQry, ref clsListVitalSignsRec);
        }

        /// <summary>
        /// 记一条体征，病人ID、住院次与项目必填
        /// </summary>
        public int InsertPatVitalSignsRec(IHDVitalSignsRec clsVitalSignsRec)
        {
            // The record is checked first because the next three lines read its properties.
            m_clsValidate.CheckRequired(clsVitalSignsRec, "clsVitalSignsRec");
            m_clsValidate.CheckRequired(clsVitalSignsRec.strPatientID, "strPatientID");
            // nVisitID is an int and can never be null, so what counts as missing for it is
            // decided by CheckRequired.
            m_clsValidate.CheckRequired(clsVitalSignsRec.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(clsVitalSignsRec.strVitalSigns, "strVitalSigns");
            return m_clsDAO.InsertPatVitalSignsRec(clsVitalSignsRec);
        }

        /// <summary>
        /// 删一条体征，病人ID必填
        /// </summary>
        public int DeletePatVitalSignsRec(IHDVitalSignsRec clsVitalSignsRec)
        {
            m_clsValidate.CheckRequired(clsVitalSignsRec, "clsVitalSignsRec");
            // Only the patient ID is checked here, and the DAO decides which other fields select
            // the row to delete.
            m_clsValidate.CheckRequired(clsVitalSignsRec.strPatientID, "strPatientID");
            return m_clsDAO.DeletePatVitalSignsRec(clsVitalSignsRec);
        }

        /// <summary>
        /// 删病人本次住院某一天的体征，病人ID必填
        /// </summary>
        public int DeletePatVitalSignsRec(string strPatID, int nVisitID, DateTime dtRecordingDate)
        {
            // nVisitID and dtRecordingDate reach the DAO unchecked, and a default DateTime is
            // passed on as it is.
            m_clsValidate.CheckRequired(strPatID, "strPatID");
            return m_clsDAO.DeletePatVitalSignsRec(strPatID, nVisitID, dtRecordingDate);
        }

        /// <summary>
        /// 病人本次住院时间段内的体征，病人ID必填
        /// </summary>
        public int GetPatVitalSignsRecList(string strPatientId, int nVisitId, DateTime dtStartDate, DateTime dtEndDate, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            // The dates are not checked, so a start later than the end reaches the DAO unchanged.
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsListVitalSignsRec, "clsListVitalSignsRec");
            return m_clsDAO.GetPatVitalSignsRecList(strPatientId, nVisitId, dtStartDate, dtEndDate, ref clsListVitalSignsRec);
        }

        /// <summary>
        /// 一组病人某一天的体征
        /// </summary>
        public int GetPatVitalSignsRecList(IHDVitalSignQry clsVitalSignQry, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            // Unlike the other list overloads, no field inside the query object is checked, only
            // the object and the list.
            m_clsValidate.CheckRequired(clsVitalSignQry, "clsVitalSignQry");
            m_clsValidate.CheckRequired(clsListVitalSignsRec, "clsListVitalSignsRec");
            return m_clsDAO.GetPatVitalSignsRecList(clsVitalSignQry, ref clsListVitalSignsRec);
        }

        /// <summary>
        /// 病人起止日期间的体征，病人ID必填
        /// </summary>
        public int GetPatVitalSignsRecList(IHDVitalSignsRecQry clsVitalSignsRecQry, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            m_clsValidate.CheckRequired(clsVitalSignsRecQry, "clsVitalSignsRecQry");
            // strPatientId is read from the query object only after the object itself has been
            // checked.
            m_clsValidate.CheckRequired(clsVitalSignsRecQry.strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsListVitalSignsRec, "clsListVitalSignsRec");
            return m_clsDAO.GetPatVitalSignsRecList(clsVitalSignsRecQry, ref clsListVitalSignsRec);
        }

        /// <summary>
        /// 时间段内各项目的最大值，病人ID必填
        /// </summary>
        public int GetMaxVitalSignsValue(string strPatientId, int nVisitId, DateTime dtStartDate, DateTime dtEndDate, ref string strMaxValues)
        {
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            // true selects maximums in the shared DAO method, and strMaxValues receives the DAO's
            // string of values.
            return m_clsDAO.GetExtremeVitalSignsValue(true, strPatientId, nVisitId, dtStartDate, dtEndDate, ref strMaxValues);
        }

        /// <summary>
        /// 时间段内各项目的最小值，病人ID必填
        /// </summary>
        public int GetMinVitalSignsValue(string strPatientId, int nVisitId, DateTime dtStartDate, DateTime dtEndDate, ref string strMinValues)
        {
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            // This is the same call as GetMaxVitalSignsValue with the flag false, which yields
            // minimums.
            return m_clsDAO.GetExtremeVitalSignsValue(false, strPatientId, nVisitId, dtStartDate, dtEndDate, ref strMinValues);
        }

        /// <summary>
        /// 某项目最晚的时间点
        /// </summary>
        public int GetVitalSignTimePoint(string strPatientID, int nVisitID, string strTimePoint, ref DateTime? dtTimePoint)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            // strTimePoint names the item whose time is looked up and is required here, while
            // nVisitID is not checked.
            m_clsValidate.CheckRequired(strTimePoint, "strTimePoint");
            // true asks for the latest point, and dtTimePoint is nullable, so it can come back
            // null.
            return m_clsDAO.GetVitalSignTimePoint(true, strPatientID, nVisitID, strTimePoint, ref dtTimePoint);
        }

        /// <summary>
        /// 某项目最早的时间点
        /// </summary>
        public int GetMinVitalSignTimePoint(string strPatientID, int nVisitID, string strTimePoint, ref DateTime? dtTimePoint)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(strTimePoint, "strTimePoint");
            // This matches GetVitalSignTimePoint but passes false, giving the earliest point.
            return m_clsDAO.GetVitalSignTimePoint(false, strPatientID, nVisitID, strTimePoint, ref dtTimePoint);
        }
    }
}
