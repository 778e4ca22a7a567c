using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDoctorOrderPrice
{
    public partial class OrdersCostsDAO
    {
        internal static IHDOrderCost ReadOrderCost(IDictionary r)
        {
            IHDOrderCost c = new IHDOrderCost();
            c.strPatientID = S(r, "patient_id");
            c.nVisitID = N(r, "visit_id");
            c.nOrderNo = N(r, "order_no");
            c.nOrderSubNo = N(r, "order_sub_no");
            c.nItemNo = N(r, "item_no");
            c.eChargeItemClass = E<IHDEnumChargeItemClass>(r, "charge_item_class");
            c.strItemName = S(r, "item_name");
            c.strItemCode = S(r, "item_code");
            c.strItemSpec = S(r, "item_spec");
            c.strUnits = S(r, "units");
            c.dAmount = D(r, "amount");
            c.dTotalAmount = D(r, "total_amount");
            c.dCosts = D(r, "costs");
            return c;
        }

        /// <summary>
        /// 删除医嘱计价项目：按病人ID及给出的就诊次、医嘱号、子医嘱号、项目号
        /// </summary>
        public int DeleteOrderCost(IHDOrderCost c)
        {
            StringBuilder sb = new StringBuilder("DELETE FROM orders_costs WHERE patient_id = :patient_id");
            if (c.nVisitID != null) sb.Append(" AND visit_id = :visit_id");
            if (c.nOrderNo != null) sb.Append(" AND order_no = :order_no");
            if (c.nOrderSubNo != null) sb.Append(" AND order_sub_no = :order_sub_no");
            if (c.nItemNo != null) sb.Append(" AND item_no = :item_no");
            ISQLQuery s = Sql(sb.ToString()).P("patient_id", c.strPatientID);
            if (c.nVisitID != null) s.P("visit_id", c.nVisitID);
            if (c.nOrderNo != null) s.P("order_no", c.nOrderNo);
            if (c.nOrderSubNo != null) s.P("order_sub_no", c.nOrderSubNo);
            if (c.nItemNo != null) s.P("item_no", c.nItemNo);
            return Execute(s);
        }

        /// <summary>
        /// 插入一条医嘱计价项目
        /// </summary>
        public int InsertOrderCosts(IHDOrderCost c)
        {
            return Execute(Sql("INSERT INTO orders_costs (patient_id, visit_id, order_no, order_sub_no, item_no, charge_item_class, item_name, item_code, item_spec, units, amount, total_amount, costs)"
                + " VALUES (:patient_id, :visit_id, :order_no, :order_sub_no, :item_no, :charge_item_class, :item_name, :item_code, :item_spec, :units, :amount, :total_amount, :costs)")
                .P("patient_id", c.strPatientID)
                .P("visit_id", c.nVisitID)
                .P("order_no", c.nOrderNo)
                .P("order_sub_no", c.nOrderSubNo)
                .P("item_no", c.nItemNo)
                .P("charge_item_class", c.eChargeItemClass)
                .P("item_name", c.strItemName)
                .P("item_code", c.strItemCode)
                .P("item_spec", c.strItemSpec)
                .P("units", c.strUnits)
                .P("amount", c.dAmount)
                .P("total_amount", c.dTotalAmount)
                .P("costs", c.dCosts));
        }

        /// <summary>
        /// 查医嘱计价项目：按病人ID及给出的就诊次、医嘱号、子医嘱号、项目号
        /// </summary>
        public int SearchOrderCostList(IHDOrderCostQry q, ref IHDOrderCostList list)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM orders_costs WHERE patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND visit_id = :visit_id");
            if (q.nOrderNo != null) sb.Append(" AND order_no = :order_no");
            if (q.nOrderSubNo != null) sb.Append(" AND order_sub_no = :order_sub_no");
            if (q.nItemNo != null) sb.Append(" AND item_no = :item_no");
            ISQLQuery s = Sql(sb.Append(" ORDER BY visit_id, order_no, order_sub_no, item_no").ToString()).P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.nOrderNo != null) s.P("order_no", q.nOrderNo);
            if (q.nOrderSubNo != null) s.P("order_sub_no", q.nOrderSubNo);
            if (q.nItemNo != null) s.P("item_no", q.nItemNo);
            return Fill(list, s, r => ReadOrderCost(r));
        }
    }
}
