using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class NursingOrderDictDAO
    {
        /// <summary>
        /// 护理医嘱的一行
        /// </summary>
        internal static IHDNursingOrder ReadNursingOrder(IDictionary r)
        {
            return new IHDNursingOrder
            {
                lSeiralNo = L(r, "seiral_no"),
                strItemClass = S(r, "item_class"),
                strItemName = S(r, "item_name"),
                strItemCode = S(r, "item_code"),
                strInputCode = S(r, "input_code")
            };
        }

        /// <summary>
        /// 保存护理医嘱：同键的旧行先删去再插入
        /// </summary>
        public int InsertNursingOrder(IHDNursingOrder c)
        {
            Execute(Sql("DELETE FROM nursing_order_dict WHERE seiral_no = :seiral_no").P("seiral_no", c.lSeiralNo));
            return Execute(Sql("INSERT INTO nursing_order_dict (seiral_no, item_class, item_name, item_code, input_code)"
                + " VALUES (:seiral_no, :item_class, :item_name, :item_code, :input_code)")
                .P("seiral_no", c.lSeiralNo).P("item_class", c.strItemClass).P("item_name", c.strItemName).P("item_code", c.strItemCode)
                .P("input_code", c.strInputCode));
        }

        /// <summary>
        /// 按 seiral_no 删护理医嘱
        /// </summary>
        public int DeleteNurseOrder(long lSeiralNo)
        {
            return Execute(Sql("DELETE FROM nursing_order_dict WHERE seiral_no = :seiral_no").P("seiral_no", lSeiralNo));
        }

        /// <summary>
        /// 取护理医嘱的新序号（序列 nursing_order_dict_seq），返回 1
        /// </summary>
        public int FetchNursingOrderSerialNo(ref long lSerialNo)
        {
            lSerialNo = NextVal("nursing_order_dict_seq");
            return 1;
        }

        /// <summary>
        /// 全部护理医嘱
        /// </summary>
        public int GetNursingOrderList(ref IHDNursingOrderList clsList)
        {
            return Fill(clsList, Sql("SELECT * FROM nursing_order_dict ORDER BY item_class, seiral_no"), ReadNursingOrder);
        }
    }
}
