/*
 * Reads, inserts and deletes rows of orders_costs, the per-order charge items, through
 * parameterized SQL over an NHibernate session. Delete and search share one filter scheme. The
 * patient ID is always a condition, and each of visit, order, sub-order and item number narrows
 * the match only when it is non-null. ReadOnlyCost-style mapping is done by ReadOrderCost, which
 * turns one result row into an IHDOrderCost and is the row reader that the search hands to Fill.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDoctorOrderPrice
{
    /// <summary>
    /// OrdersCostsDAO：数据访问
    /// </summary>
    public class OrdersCostsDAO : DAOBase
    {
        public OrdersCostsDAO(ISession session) : base(session) { }

        /// <summary>
        /// Copies each column of an orders_costs row into the matching field. The keys are the
        /// table's column names, so a renamed column must be renamed here too. charge_item_class is
        /// read as an enum rather than as a string.
        /// </summary>
        internal static IHDOrderCost ReadOrderCost(IDictionary clsRow)
        {
            IHDOrderCost clsOrderCost = new IHDOrderCost();
            clsOrderCost.strPatientID = ReadString(clsRow, "patient_id");
            clsOrderCost.nVisitID = ReadInt(clsRow, "visit_id");
            clsOrderCost.nOrderNo = ReadInt(clsRow, "order_no");
            clsOrderCost.nOrderSubNo = ReadInt(clsRow, "order_sub_no");
            clsOrderCost.nItemNo = ReadInt(clsRow, "item_no");
            clsOrderCost.eChargeItemClass = ReadEnum<IHDEnumChargeItemClass>(clsRow, "charge_item_class");
            clsOrderCost.strItemName = ReadString(clsRow, "item_name");
            clsOrderCost.strItemCode = ReadString(clsRow, "item_code");
            clsOrderCost.strItemSpec = ReadString(clsRow, "item_spec");
            clsOrderCost.strUnits = ReadString(clsRow, "units");
            clsOrderCost.dAmount = ReadDouble(clsRow, "amount");
            clsOrderCost.dTotalAmount = ReadDouble(clsRow, "total_amount");
            clsOrderCost.dCosts = ReadDouble(clsRow, "costs");
            return clsOrderCost;
        }

        /// <summary>
        /// 删除医嘱计价项目：按病人ID及给出的就诊次、医嘱号、子医嘱号、项目号
        /// </summary>
        public int DeleteOrderCost(IHDOrderCost clsOrderCost)
        {
            // Conditions are appended in a fixed order, and the same four null checks then decide
            // which parameters are bound. The two sets of checks must stay identical, or a
            // placeholder is left unbound or a value is bound to a name the SQL lacks.
            StringBuilder sb = new StringBuilder("DELETE FROM orders_costs WHERE patient_id = :patient_id");
            // Example: patient "P1" with visit 3 and the other three keys null gives WHERE
            // patient_id = :patient_id AND visit_id = :visit_id, removing every cost row of that
            // visit. With all four keys null, every cost row of the patient is removed.
            if (clsOrderCost.nVisitID != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsOrderCost.nOrderNo != null)
            {
                sb.Append(" AND order_no = :order_no");
            }
            if (clsOrderCost.nOrderSubNo != null)
            {
                sb.Append(" AND order_sub_no = :order_sub_no");
            }
            if (clsOrderCost.nItemNo != null)
            {
                sb.Append(" AND item_no = :item_no");
            }
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("patient_id", clsOrderCost.strPatientID);
            if (clsOrderCost.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsOrderCost.nVisitID);
            }
            if (clsOrderCost.nOrderNo != null)
            {
                clsQuery.SetParam("order_no", clsOrderCost.nOrderNo);
            }
            if (clsOrderCost.nOrderSubNo != null)
            {
                clsQuery.SetParam("order_sub_no", clsOrderCost.nOrderSubNo);
            }
            if (clsOrderCost.nItemNo != null)
            {
                clsQuery.SetParam("item_no", clsOrderCost.nItemNo);
            }
            return Execute(clsQuery);
        }

        /// <summary>
        /// 插入一条医嘱计价项目
        /// </summary>
        public int InsertOrderCosts(IHDOrderCost clsOrderCost)
        {
            // All thirteen columns are bound unconditionally, so null fields are written as nulls.
            // ordersCostsRules checks the five key fields as required before this runs.
            return Execute(Sql("INSERT INTO orders_costs (patient_id, visit_id, order_no, order_sub_no, item_no, charge_item_class, item_name, item_code, item_spec, units, amount, total_amount, costs)"
                + " VALUES (:patient_id, :visit_id, :order_no, :order_sub_no, :item_no, :charge_item_class, :item_name, :item_code, :item_spec, :units, :amount, :total_amount, :costs)")
                .SetParam("patient_id", clsOrderCost.strPatientID)
                .SetParam("visit_id", clsOrderCost.nVisitID)
                .SetParam("order_no", clsOrderCost.nOrderNo)
                .SetParam("order_sub_no", clsOrderCost.nOrderSubNo)
                .SetParam("item_no", clsOrderCost.nItemNo)
                .SetParam("charge_item_class", clsOrderCost.eChargeItemClass)
                .SetParam("item_name", clsOrderCost.strItemName)
                .SetParam("item_code", clsOrderCost.strItemCode)
                .SetParam("item_spec", clsOrderCost.strItemSpec)
                .SetParam("units", clsOrderCost.strUnits)
                .SetParam("amount", clsOrderCost.dAmount)
                .SetParam("total_amount", clsOrderCost.dTotalAmount)
                .SetParam("costs", clsOrderCost.dCosts));
        }

        /// <summary>
        /// 查医嘱计价项目：按病人ID及给出的就诊次、医嘱号、子医嘱号、项目号
        /// </summary>
        public int SearchOrderCostList(IHDOrderCostQry clsOrderCostQry, ref IHDOrderCostList list)
        {
            // Builds the same optional-key filter as DeleteOrderCost. Keep the two in step so that
            // search and delete select the same rows for the same keys.
            StringBuilder sb = new StringBuilder("SELECT * FROM orders_costs WHERE patient_id = :patient_id");
            if (clsOrderCostQry.nVisitID != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsOrderCostQry.nOrderNo != null)
            {
                sb.Append(" AND order_no = :order_no");
            }
            if (clsOrderCostQry.nOrderSubNo != null)
            {
                sb.Append(" AND order_sub_no = :order_sub_no");
            }
            if (clsOrderCostQry.nItemNo != null)
            {
                sb.Append(" AND item_no = :item_no");
            }
            // ORDER BY is appended only after all conditions, so rows come grouped by visit, then
            // by order, sub-order and item number.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY visit_id, order_no, order_sub_no, item_no").ToString()).SetParam("patient_id", clsOrderCostQry.strPatientID);
            if (clsOrderCostQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsOrderCostQry.nVisitID);
            }
            if (clsOrderCostQry.nOrderNo != null)
            {
                clsQuery.SetParam("order_no", clsOrderCostQry.nOrderNo);
            }
            if (clsOrderCostQry.nOrderSubNo != null)
            {
                clsQuery.SetParam("order_sub_no", clsOrderCostQry.nOrderSubNo);
            }
            if (clsOrderCostQry.nItemNo != null)
            {
                clsQuery.SetParam("item_no", clsOrderCostQry.nItemNo);
            }
            // Each result row is mapped by ReadOrderCost into list through Fill, and Fill's result
            // is what the method returns.
            return Fill(list, clsQuery, clsRow => ReadOrderCost(clsRow));
        }
    }
}
