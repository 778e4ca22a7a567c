/*
 * Reads operation_master in three ways: the result status of listed operations, the earliest start
 * time within a date range, and the next free oper id for a visit. GetOperationResultStatusList
 * runs one query for each requested id, while the other two methods each run a single scalar
 * query.
 */
using System;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationMasterDAO：数据访问
    /// </summary>
    public class OperationMasterDAO : DAOBase
    {
        public OperationMasterDAO(ISession session) : base(session) { }

        /// <summary>
        /// 给定的各手术中已执行者的状态，放入 clsList，返回找到的个数
        /// </summary>
        public int GetOperationResultStatusList(IHDOperationOperIdInfoList clsListOperId, ref IHDOperationResultStatusInfoList clsList)
        {
            int nCount = 0;
            // Append only adds to the list, so clearing it first keeps the result limited to this
            // call's ids.
            clsList.Clear();
            // An id with no master row adds nothing, so the count can be lower than the number of
            // ids given. The same id listed twice adds two entries.
            foreach (IHDOperationOperIdInfo clsOperationOperIdInfo in clsListOperId)
            {
                nCount += Append(clsList, Sql("SELECT patient_id, visit_id, oper_id, oper_result_status FROM operation_master"
                    + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND oper_id = :oper_id")
                    .SetParam("patient_id", clsOperationOperIdInfo.strPatientID).SetParam("visit_id", clsOperationOperIdInfo.nVisitID).SetParam("oper_id", clsOperationOperIdInfo.nOperID), clsRow =>
                {
                    IHDOperationResultStatusInfo clsOperationResultStatusInfo = new IHDOperationResultStatusInfo();
                    clsOperationResultStatusInfo.strPatientID = ReadString(clsRow, "patient_id");
                    clsOperationResultStatusInfo.nVisitID = ReadInt(clsRow, "visit_id");
                    clsOperationResultStatusInfo.nOperID = ReadInt(clsRow, "oper_id");
                    // The status column is converted to IHDEnumOperationResultStatus by the base
                    // ReadEnum helper.
                    clsOperationResultStatusInfo.eOperationResultStatus = ReadEnum<IHDEnumOperationResultStatus>(clsRow, "oper_result_status");
                    return clsOperationResultStatusInfo;
                });
            }
            return nCount;
        }

        /// <summary>
        /// 一次住院在日期范围内最早的手术开始时间；查到时放入 dtStartDateTime，返回 1，否则 0
        /// </summary>
        public int GetOperationMasterDate(string strPatientID, int nVisitID, DateTime dtStartDate, DateTime dtEndDate, ref DateTime dtStartDateTime)
        {
            // Both bounds are inclusive. A range ending on the 3rd at 00:00 includes a start at
            // exactly 00:00 but excludes one at 08:00 that same day.
            object objValue = Scalar(Sql("SELECT MIN(start_date_time) FROM operation_master WHERE patient_id = :patient_id AND visit_id = :visit_id"
                + " AND start_date_time >= :date_from AND start_date_time <= :date_to")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID).SetParam("date_from", dtStartDate).SetParam("date_to", dtEndDate));
            // MIN over no matching rows is NULL, so the method returns 0 and leaves
            // dtStartDateTime as the caller passed it.
            if (objValue == null || objValue is DBNull)
            {
                return 0;
            }
            dtStartDateTime = Convert.ToDateTime(objValue);
            return 1;
        }

        /// <summary>
        /// 一次住院的下一个空闲手术号（已有最大号加一）
        /// </summary>
        public int GetMaxOperId(string strPatientID, int nVisitID, ref int nOperID)
        {
            // This uses the same COALESCE-plus-one scheme as the schedule id: a visit with no
            // operations gets 1, and with ids 1 and 3 present it gets 4.
            nOperID = Convert.ToInt32(Scalar(Sql("SELECT COALESCE(MAX(oper_id), 0) + 1 FROM operation_master"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id").SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID)));
            return 1;
        }
    }
}
