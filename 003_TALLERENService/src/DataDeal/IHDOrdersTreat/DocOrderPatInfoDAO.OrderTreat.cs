using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class DocOrderPatInfoDAO
    {
        /// <summary>
        /// 在院病人的医师医嘱及病人、床位信息
        /// </summary>
        public int SearchInHospitalDoctorOrderList(IHDInHospitalDocOrderQry q, ref IHDDocOrderPatInfoList list)
        {
            StringBuilder sb = new StringBuilder("SELECT o.*, m.name, m.sex, m.date_of_birth, m.inp_no, m.charge_type, m.identity, h.ward_code, h.dept_code, h.bed_no, b.bed_label"
                + " FROM doctor_orders o JOIN pats_in_hospital h ON h.patient_id = o.patient_id AND h.visit_id = o.visit_id"
                + " LEFT JOIN pat_master_index m ON m.patient_id = o.patient_id"
                + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no WHERE 1 = 1");
            if (q.strWardCode != null) sb.Append(" AND h.ward_code = :ward_code");
            if (q.strPatientID != null) sb.Append(" AND o.patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND o.visit_id = :visit_id");
            if (q.clsRepeatIndicator != null && q.clsRepeatIndicator.Count > 0) sb.Append(" AND o.repeat_indicator IN (:repeats)");
            if (q.clsListOrderClass != null && q.clsListOrderClass.Count > 0) sb.Append(" AND o.order_class IN (:classes)");
            if (q.clsListOrderStatus != null && q.clsListOrderStatus.Count > 0) sb.Append(" AND o.order_status IN (:statuses)");
            if (q.dtStartDateTimeFrom != null) sb.Append(" AND o.start_date_time >= :start_from");
            if (q.dtStartDateTimeTo != null) sb.Append(" AND o.start_date_time <= :start_to");
            if (q.clsListBedNo != null && q.clsListBedNo.Count > 0) sb.Append(" AND h.bed_no IN (:beds)");
            ISQLQuery s = Sql(sb.Append(" ORDER BY h.bed_no, o.order_no, o.order_sub_no").ToString());
            if (q.strWardCode != null) s.P("ward_code", q.strWardCode);
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.clsRepeatIndicator != null && q.clsRepeatIndicator.Count > 0) s.SetParameterList("repeats", q.clsRepeatIndicator.Select(e => (int)e).ToList());
            if (q.clsListOrderClass != null && q.clsListOrderClass.Count > 0) s.SetParameterList("classes", q.clsListOrderClass.Select(e => (int)e).ToList());
            if (q.clsListOrderStatus != null && q.clsListOrderStatus.Count > 0) s.SetParameterList("statuses", q.clsListOrderStatus.Select(e => (int)e).ToList());
            if (q.dtStartDateTimeFrom != null) s.P("start_from", q.dtStartDateTimeFrom);
            if (q.dtStartDateTimeTo != null) s.P("start_to", q.dtStartDateTimeTo);
            if (q.clsListBedNo != null && q.clsListBedNo.Count > 0) s.SetParameterList("beds", q.clsListBedNo.ToList());
            return Fill(list, s, r => new IHDDocOrderPatInfo
            {
                clsDocOrder = DoctorOrderDAO.ReadDocOrder(r),
                clsPatBasicInfo = DataDeal.IHDPatInfo.PatMasterIndexDAO.ReadPatBasicInfo(r),
                clsBedInfo = new IHDBedInfo { nBedNo = N(r, "bed_no"), strWardCode = S(r, "ward_code"), strDeptCode = S(r, "dept_code"), strBedLabel = S(r, "bed_label") }
            });
        }
    }
}
