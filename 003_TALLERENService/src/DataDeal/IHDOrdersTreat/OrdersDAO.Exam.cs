using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class OrdersDAO
    {
        /// <summary>
        /// 医师医嘱：病人、住院次数、长期/临时、类别、状态、起止标志、医嘱号列表（未填的不作条件）
        /// </summary>
        public int SearchDoctorOrderList(IHDDocOrderQry clsQry, IHDDocOrderList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM doctor_orders WHERE 1 = 1");
            if (clsQry.strPatientID != null) sb.Append(" AND patient_id = :patient_id");
            if (clsQry.nVisitID != null) sb.Append(" AND visit_id = :visit_id");
            if (clsQry.clsListRepeatIndicator != null && clsQry.clsListRepeatIndicator.Count > 0) sb.Append(" AND repeat_indicator IN (:repeats)");
            if (clsQry.clsListOrderClass != null && clsQry.clsListOrderClass.Count > 0) sb.Append(" AND order_class IN (:classes)");
            if (clsQry.clsListOrderStatus != null && clsQry.clsListOrderStatus.Count > 0) sb.Append(" AND order_status IN (:statuses)");
            if (clsQry.nStartStopIndicator != null) sb.Append(" AND start_stop_indicator = :start_stop_indicator");
            int nNos = clsQry.clsListOrderNoAndOrderSubNo == null ? 0 : clsQry.clsListOrderNoAndOrderSubNo.Count;
            if (nNos > 0)
            {
                List<string> listOr = new List<string>();
                for (int i = 0; i < nNos; i++)
                {
                    listOr.Add("(order_no = :o" + i + " AND order_sub_no = :s" + i + ")");
                }
                sb.Append(" AND (" + string.Join(" OR ", listOr) + ")");
            }
            ISQLQuery q = Sql(sb.Append(" ORDER BY patient_id, visit_id, order_no, order_sub_no").ToString());
            if (clsQry.strPatientID != null) q.P("patient_id", clsQry.strPatientID);
            if (clsQry.nVisitID != null) q.P("visit_id", clsQry.nVisitID);
            if (clsQry.clsListRepeatIndicator != null && clsQry.clsListRepeatIndicator.Count > 0) q.SetParameterList("repeats", clsQry.clsListRepeatIndicator.ConvertAll(e => (int)e));
            if (clsQry.clsListOrderClass != null && clsQry.clsListOrderClass.Count > 0) q.SetParameterList("classes", clsQry.clsListOrderClass.ConvertAll(e => (int)e));
            if (clsQry.clsListOrderStatus != null && clsQry.clsListOrderStatus.Count > 0) q.SetParameterList("statuses", clsQry.clsListOrderStatus.ConvertAll(e => (int)e));
            if (clsQry.nStartStopIndicator != null) q.P("start_stop_indicator", clsQry.nStartStopIndicator);
            for (int i = 0; i < nNos; i++)
            {
                q.P("o" + i, clsQry.clsListOrderNoAndOrderSubNo[i].nOrderNo).P("s" + i, clsQry.clsListOrderNoAndOrderSubNo[i].nOrderSubNo);
            }
            return Fill(clsList, q, DoctorOrderDAO.ReadExamDocOrder);
        }
    }
}
