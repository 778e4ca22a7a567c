using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class OperationMasterDAO
    {
        /// <summary>
        /// 给定的各手术中已执行者的状态，放入 clsList，返回找到的个数
        /// </summary>
        public int GetOperationResultStatusList(IHDOperationOperIdInfoList clsListOperId, ref IHDOperationResultStatusInfoList clsList)
        {
            int n = 0;
            clsList.Clear();
            foreach (IHDOperationOperIdInfo o in clsListOperId)
            {
                n += Append(clsList, Sql("SELECT patient_id, visit_id, oper_id, oper_result_status FROM operation_master"
                    + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND oper_id = :oper_id")
                    .P("patient_id", o.strPatientID).P("visit_id", o.nVisitID).P("oper_id", o.nOperID), r =>
                {
                    IHDOperationResultStatusInfo c = new IHDOperationResultStatusInfo();
                    c.strPatientID = S(r, "patient_id");
                    c.nVisitID = N(r, "visit_id");
                    c.nOperID = N(r, "oper_id");
                    c.eOperationResultStatus = E<IHDEnumOperationResultStatus>(r, "oper_result_status");
                    return c;
                });
            }
            return n;
        }

        /// <summary>
        /// 一次住院在日期范围内最早的手术开始时间；查到时放入 dtStartDateTime，返回 1，否则 0
        /// </summary>
        public int GetOperationMasterDate(string strPatientID, int nVisitID, DateTime dtStartDate, DateTime dtEndDate, ref DateTime dtStartDateTime)
        {
            object o = Scalar(Sql("SELECT MIN(start_date_time) FROM operation_master WHERE patient_id = :patient_id AND visit_id = :visit_id"
                + " AND start_date_time >= :date_from AND start_date_time <= :date_to")
                .P("patient_id", strPatientID).P("visit_id", nVisitID).P("date_from", dtStartDate).P("date_to", dtEndDate));
            if (o == null || o is DBNull)
            {
                return 0;
            }
            dtStartDateTime = Convert.ToDateTime(o);
            return 1;
        }

        /// <summary>
        /// 一次住院的下一个空闲手术号（已有最大号加一）
        /// </summary>
        public int GetMaxOperId(string strPatientID, int nVisitID, ref int nOperID)
        {
            nOperID = Convert.ToInt32(Scalar(Sql("SELECT COALESCE(MAX(oper_id), 0) + 1 FROM operation_master"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id").P("patient_id", strPatientID).P("visit_id", nVisitID)));
            return 1;
        }
    }
}
