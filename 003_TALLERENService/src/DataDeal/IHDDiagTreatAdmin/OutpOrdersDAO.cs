/*
 * Reads, inserts and numbers outpatient order headers in outp_orders, with named SQL parameters
 * bound through the DAOBase helpers. GetOutpOrders returns how many headers match a visit but maps
 * only the one with the highest serial number. The two Fetch methods draw new order serial numbers
 * and prescription IDs from database sequences.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpOrdersDAO：数据访问
    /// </summary>
    public class OutpOrdersDAO : DAOBase
    {
        public OutpOrdersDAO(ISession session) : base(session) { }

        /// <summary>
        /// 一次就诊的门诊医嘱（医嘱单号最大的一张；单号是序列取的数字串，按数大小比：位数多的大，位数同时按字面）
        /// </summary>
        public int GetOutpOrders(DateTime dtVisitDate, int nVisitNO, ref IHDOutpOrder clsOutpOrder)
        {
            // Sorting by length first makes the text serial numbers order as numbers: "100" (3
            // characters) comes before "99" (2 characters). Equal lengths fall back to text order,
            // so "120" comes before "105".
            IList<IDictionary> list = Select(Sql("SELECT * FROM outp_orders WHERE visit_date = :visit_date AND visit_no = :visit_no ORDER BY length(serial_no) DESC, serial_no DESC")
                .SetParam("visit_date", dtVisitDate).SetParam("visit_no", nVisitNO));
            // With no rows, the ref argument is left as passed in and 0 is returned. With several
            // rows, the count of all of them is returned, although only list[0] is mapped.
            if (list.Count > 0)
            {
                IDictionary clsRow = list[0];
                clsOutpOrder = new IHDOutpOrder();
                clsOutpOrder.strPatientID = ReadString(clsRow, "patient_id");
                clsOutpOrder.nVisitNO = ReadInt(clsRow, "visit_no");
                clsOutpOrder.strSerialNO = ReadString(clsRow, "serial_no");
                clsOutpOrder.dtVisitDate = ReadDateTime(clsRow, "visit_date");
                clsOutpOrder.strOrderedBy = ReadString(clsRow, "ordered_by");
                clsOutpOrder.strDoctor = ReadString(clsRow, "doctor");
                clsOutpOrder.dtOrderDate = ReadDateTime(clsRow, "order_date");
            }
            return list.Count;
        }

        /// <summary>
        /// 插入门诊医嘱
        /// </summary>
        public int InsertOutpOrders(IHDOutpOrder clsOutpOrder)
        {
            return Execute(Sql("INSERT INTO outp_orders (patient_id, visit_no, serial_no, visit_date, ordered_by, doctor, order_date) VALUES (:patient_id,"
                + " :visit_no, :serial_no, :visit_date, :ordered_by, :doctor, :order_date)")
                .SetParam("patient_id", clsOutpOrder.strPatientID).SetParam("visit_no", clsOutpOrder.nVisitNO).SetParam("serial_no", clsOutpOrder.strSerialNO).SetParam("visit_date", clsOutpOrder.dtVisitDate)
                .SetParam("ordered_by", clsOutpOrder.strOrderedBy).SetParam("doctor", clsOutpOrder.strDoctor).SetParam("order_date", clsOutpOrder.dtOrderDate));
        }

        /// <summary>
        /// 新医嘱单号（序列 outp_order_serial_no_seq）
        /// </summary>
        public int FetchNewOutpOrderSeriesNo(ref string strSerialNo)
        {
            // The sequence value is turned into its decimal text, and the method returns 1
            // whatever that value is.
            strSerialNo = NextVal("outp_order_serial_no_seq").ToString();
            return 1;
        }

        /// <summary>
        /// 新处方ID（序列 outp_presc_id_seq）
        /// </summary>
        public int FetchNewOutpPrescID(ref int nPrescID)
        {
            nPrescID = (int)NextVal("outp_presc_id_seq");
            return 1;
        }
    }
}
