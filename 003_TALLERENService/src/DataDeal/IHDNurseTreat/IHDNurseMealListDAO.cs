/*
 * Lists the diet orders of patients in one ward. Orders are joined to pats_in_hospital on patient
 * and visit and filtered by ward, order class MEAL and status NEW or EXECUTE. Each row is mapped
 * into an IHDNurseMeal that carries the order text, bed, name, nursing class and bed label.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNurseMealListDAO：数据访问
    /// </summary>
    public class IHDNurseMealListDAO : DAOBase
    {
        /// <summary>
        /// The session goes to DAOBase for Sql and Fill.
        /// </summary>
        public IHDNurseMealListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病区在院病人的膳食医嘱（类别 MEAL，状态新开或执行），按床号
        /// </summary>
        public int GetAllPatientMeal(string strWardCode, ref IHDNurseMealList list)
        {
            // The inner join drops orders whose visit has no pats_in_hospital row. The left joins
            // keep an order even when no name or bed record matches. A patient with several diet
            // orders yields several rows, kept in order-number order within the bed.
            return Fill(list, Sql("SELECT o.order_text, h.bed_no, m.name, h.nursing_class, b.bed_label FROM orders o"
                + " JOIN pats_in_hospital h ON h.patient_id = o.patient_id AND h.visit_id = o.visit_id"
                + " LEFT JOIN pat_master_index m ON m.patient_id = o.patient_id"
                + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no"
                + " WHERE h.ward_code = :ward_code AND o.order_class = :order_class AND o.order_status IN (:status_new, :status_execute)"
                + " ORDER BY h.bed_no, o.order_no, o.order_sub_no")
                .SetParam("ward_code", strWardCode).SetParam("order_class", IHDEnumOrderClass.MEAL).SetParam("status_new", IHDEnumOrderStatus.NEW).SetParam("status_execute", IHDEnumOrderStatus.EXECUTE),
                clsRow => new IHDNurseMeal
                {
                    strOrderText = ReadString(clsRow, "order_text"), nBedNo = ReadInt(clsRow, "bed_no"), strName = ReadString(clsRow, "name"),
                    eNursingClass = ReadEnum<IHDEnumNursingClass>(clsRow, "nursing_class"), strBedLabel = ReadString(clsRow, "bed_label")
                });
        }
    }
}
