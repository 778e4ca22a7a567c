/*
 * Lists the doctor orders of patients with a row in pats_in_hospital for the order's visit. Each
 * order is joined with patient master data and bed details, and filtered by whichever fields of
 * the query object are set. The SQL text is built in one pass and the parameters bound in a second
 * pass over the same conditions. Each row becomes an IHDDocOrderPatInfo, built by running
 * DoctorOrderDAO.ReadDocOrder and PatMasterIndexDAO.ReadPatBasicInfo on the same row.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// DocOrderPatInfoDAO：数据访问
    /// </summary>
    public class DocOrderPatInfoDAO : DAOBase
    {
        public DocOrderPatInfoDAO(ISession session) : base(session) { }

        /// <summary>
        /// 在院病人的医师医嘱及病人、床位信息
        /// </summary>
        public int SearchInHospitalDoctorOrderList(IHDInHospitalDocOrderQry clsInHospitalDocOrderQry, ref IHDDocOrderPatInfoList list)
        {
            // The inner join to pats_in_hospital on patient and visit drops orders whose visit has
            // no row there. The left joins keep an order when its master index or bed record is
            // missing, and those fields then come back null. The trailing "1 = 1" lets each filter
            // below start with AND.
            StringBuilder sb = new StringBuilder("SELECT o.*, m.name, m.sex, m.date_of_birth, m.inp_no, m.charge_type, m.identity, h.ward_code, h.dept_code, h.bed_no, b.bed_label"
                + " FROM doctor_orders o JOIN pats_in_hospital h ON h.patient_id = o.patient_id AND h.visit_id = o.visit_id"
                + " LEFT JOIN pat_master_index m ON m.patient_id = o.patient_id"
                + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no WHERE 1 = 1");
            if (clsInHospitalDocOrderQry.strWardCode != null)
            {
                sb.Append(" AND h.ward_code = :ward_code");
            }
            if (clsInHospitalDocOrderQry.strPatientID != null)
            {
                sb.Append(" AND o.patient_id = :patient_id");
            }
            if (clsInHospitalDocOrderQry.nVisitID != null)
            {
                sb.Append(" AND o.visit_id = :visit_id");
            }
            // List filters are added only for non-null, non-empty lists. An empty list therefore
            // means no filter, rather than an IN with nothing in it.
            if (clsInHospitalDocOrderQry.clsRepeatIndicator != null && clsInHospitalDocOrderQry.clsRepeatIndicator.Count > 0)
            {
                sb.Append(" AND o.repeat_indicator IN (:repeats)");
            }
            if (clsInHospitalDocOrderQry.clsListOrderClass != null && clsInHospitalDocOrderQry.clsListOrderClass.Count > 0)
            {
                sb.Append(" AND o.order_class IN (:classes)");
            }
            if (clsInHospitalDocOrderQry.clsListOrderStatus != null && clsInHospitalDocOrderQry.clsListOrderStatus.Count > 0)
            {
                sb.Append(" AND o.order_status IN (:statuses)");
            }
            // The two start-time bounds are inclusive and independent. Giving only the lower bound
            // returns every order starting at or after it.
            if (clsInHospitalDocOrderQry.dtStartDateTimeFrom != null)
            {
                sb.Append(" AND o.start_date_time >= :start_from");
            }
            if (clsInHospitalDocOrderQry.dtStartDateTimeTo != null)
            {
                sb.Append(" AND o.start_date_time <= :start_to");
            }
            if (clsInHospitalDocOrderQry.clsListBedNo != null && clsInHospitalDocOrderQry.clsListBedNo.Count > 0)
            {
                sb.Append(" AND h.bed_no IN (:beds)");
            }
            // Ordering by bed number, then order number, then sub-number keeps each bed's orders
            // together and in order-number sequence.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY h.bed_no, o.order_no, o.order_sub_no").ToString());
            if (clsInHospitalDocOrderQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsInHospitalDocOrderQry.strWardCode);
            }
            if (clsInHospitalDocOrderQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsInHospitalDocOrderQry.strPatientID);
            }
            if (clsInHospitalDocOrderQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsInHospitalDocOrderQry.nVisitID);
            }
            if (clsInHospitalDocOrderQry.clsRepeatIndicator != null && clsInHospitalDocOrderQry.clsRepeatIndicator.Count > 0)
            {
                // Enum values are cast to int before binding, so the column is compared with each
                // member's numeric value. For example, a member whose value is 1 matches
                // repeat_indicator = 1.
                clsQuery.SetParameterList("repeats", clsInHospitalDocOrderQry.clsRepeatIndicator.Select(eValue => (int)eValue).ToList());
            }
            if (clsInHospitalDocOrderQry.clsListOrderClass != null && clsInHospitalDocOrderQry.clsListOrderClass.Count > 0)
            {
                clsQuery.SetParameterList("classes", clsInHospitalDocOrderQry.clsListOrderClass.Select(eValue => (int)eValue).ToList());
            }
            if (clsInHospitalDocOrderQry.clsListOrderStatus != null && clsInHospitalDocOrderQry.clsListOrderStatus.Count > 0)
            {
                clsQuery.SetParameterList("statuses", clsInHospitalDocOrderQry.clsListOrderStatus.Select(eValue => (int)eValue).ToList());
            }
            if (clsInHospitalDocOrderQry.dtStartDateTimeFrom != null)
            {
                clsQuery.SetParam("start_from", clsInHospitalDocOrderQry.dtStartDateTimeFrom);
            }
            if (clsInHospitalDocOrderQry.dtStartDateTimeTo != null)
            {
                clsQuery.SetParam("start_to", clsInHospitalDocOrderQry.dtStartDateTimeTo);
            }
            if (clsInHospitalDocOrderQry.clsListBedNo != null && clsInHospitalDocOrderQry.clsListBedNo.Count > 0)
            {
                // Each condition in this pass must mirror its twin in the text-building pass
                // above. Otherwise a placeholder goes unbound, or a name is bound that the text
                // does not contain.
                clsQuery.SetParameterList("beds", clsInHospitalDocOrderQry.clsListBedNo.ToList());
            }
            // Every row is read three times by column name, once for each part of the result. The
            // readers depend on the columns selected above, so renaming or dropping one in the
            // SELECT changes what these fields receive.
            return Fill(list, clsQuery, clsRow => new IHDDocOrderPatInfo
            {
                clsDocOrder = DoctorOrderDAO.ReadDocOrder(clsRow),
                clsPatBasicInfo = DataDeal.IHDPatInfo.PatMasterIndexDAO.ReadPatBasicInfo(clsRow),
                clsBedInfo = new IHDBedInfo { nBedNo = ReadInt(clsRow, "bed_no"), strWardCode = ReadString(clsRow, "ward_code"), strDeptCode = ReadString(clsRow, "dept_code"), strBedLabel = ReadString(clsRow, "bed_label") }
            });
        }
    }
}
