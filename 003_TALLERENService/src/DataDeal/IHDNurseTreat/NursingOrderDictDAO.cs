/*
 * Reads and writes the nursing_order_dict table through the DAOBase helpers. ReadNursingOrder maps
 * each row to IHDNursingOrder, and InsertNursingOrder replaces any row that has the same
 * seiral_no. New keys can be drawn from the nursing_order_dict_seq sequence for InsertNursingOrder
 * to use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NursingOrderDictDAO：数据访问
    /// </summary>
    public class NursingOrderDictDAO : DAOBase
    {
        public NursingOrderDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 护理医嘱的一行
        /// </summary>
        internal static IHDNursingOrder ReadNursingOrder(IDictionary clsRow)
        {
            return new IHDNursingOrder
            {
                lSeiralNo = ReadLong(clsRow, "seiral_no"),
                strItemClass = ReadString(clsRow, "item_class"),
                strItemName = ReadString(clsRow, "item_name"),
                strItemCode = ReadString(clsRow, "item_code"),
                strInputCode = ReadString(clsRow, "input_code")
            };
        }

        /// <summary>
        /// 保存护理医嘱：同键的旧行先删去再插入
        /// </summary>
        public int InsertNursingOrder(IHDNursingOrder clsNursingOrder)
        {
            // Removing the old row first turns the insert into a replace: saving seiral_no 7 twice
            // leaves one row holding the second values. The count from this delete is dropped, and
            // only the insert's count is returned.
            Execute(Sql("DELETE FROM nursing_order_dict WHERE seiral_no = :seiral_no").SetParam("seiral_no", clsNursingOrder.lSeiralNo));
            return Execute(Sql("INSERT INTO nursing_order_dict (seiral_no, item_class, item_name, item_code, input_code)"
                + " VALUES (:seiral_no, :item_class, :item_name, :item_code, :input_code)")
                .SetParam("seiral_no", clsNursingOrder.lSeiralNo).SetParam("item_class", clsNursingOrder.strItemClass).SetParam("item_name", clsNursingOrder.strItemName).SetParam("item_code", clsNursingOrder.strItemCode)
                .SetParam("input_code", clsNursingOrder.strInputCode));
        }

        /// <summary>
        /// 按 seiral_no 删护理医嘱
        /// </summary>
        public int DeleteNurseOrder(long lSeiralNo)
        {
            return Execute(Sql("DELETE FROM nursing_order_dict WHERE seiral_no = :seiral_no").SetParam("seiral_no", lSeiralNo));
        }

        /// <summary>
        /// 取护理医嘱的新序号（序列 nursing_order_dict_seq），返回 1
        /// </summary>
        public int FetchNursingOrderSerialNo(ref long lSerialNo)
        {
            // The return value is fixed at 1 whatever the sequence yields; the key itself comes
            // back only through lSerialNo.
            lSerialNo = NextVal("nursing_order_dict_seq");
            return 1;
        }

        /// <summary>
        /// 全部护理医嘱
        /// </summary>
        public int GetNursingOrderList(ref IHDNursingOrderList clsList)
        {
            // Rows are sorted by item_class and then seiral_no, so entries of one class come out
            // together in key order.
            return Fill(clsList, Sql("SELECT * FROM nursing_order_dict ORDER BY item_class, seiral_no"), ReadNursingOrder);
        }
    }
}
