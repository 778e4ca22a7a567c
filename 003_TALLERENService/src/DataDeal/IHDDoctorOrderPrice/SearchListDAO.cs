/*
 * Looks up the charge items behind doctor orders. Clinic items are matched by class and name in
 * clinic_item_name_dict, mapped to charge items through clinic_vs_charge, and named from the
 * newest price_list entry. One variant works on a single order passed in, and another works on all
 * rows of doctor_orders_temp at once. A third resolves drug codes to drug specs and dosing, and a
 * fourth lists drug stock by name prefix. Every method fills a caller-supplied list.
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
    /// SearchListDAO：数据访问
    /// </summary>
    public class SearchListDAO : DAOBase
    {
        public SearchListDAO(ISession session) : base(session) { }

        /// <summary>
        /// Shared select list for both clinic-item queries. chr() turns the stored class code into
        /// a one-character string so it can match price_list.item_class. The subquery picks the
        /// price_list name for the same class, code, spec and units with the latest start_date.
        /// When no price entry matches, COALESCE falls back to the clinic item's own name.
        /// </summary>
        private const string PRICE_COLUMNS = "chr(v.charge_item_class) AS charge_item_class, v.charge_item_code, v.charge_item_spec, v.units, v.amount,"
            + " COALESCE((SELECT p.item_name FROM price_list p WHERE p.item_class = chr(v.charge_item_class) AND p.item_code = v.charge_item_code"
            + " AND p.item_spec = v.charge_item_spec AND p.units = v.units ORDER BY p.start_date DESC LIMIT 1), n.item_name) AS price_item_name";

        /// <summary>
        /// Maps a row produced with PRICE_COLUMNS. The patient and order key fields come from the
        /// columns that the doctor_orders_temp query adds in front of PRICE_COLUMNS.
        /// </summary>
        private static IHDClinicItemPrice ReadPrice(IDictionary clsRow)
        {
            return new IHDClinicItemPrice
            {
                strPriceItemName = ReadString(clsRow, "price_item_name"), strChargeItemClass = ReadString(clsRow, "charge_item_class"), strChargeItemCode = ReadString(clsRow, "charge_item_code"),
                strChargeItemSpec = ReadString(clsRow, "charge_item_spec"), strUnits = ReadString(clsRow, "units"), nAmounts = ReadInt(clsRow, "amount"),
                strPatientID = ReadString(clsRow, "patient_id"), nVisitID = ReadInt(clsRow, "visit_id"), nOrderNo = ReadInt(clsRow, "order_no"), nOrderSubNo = ReadInt(clsRow, "order_sub_no")
            };
        }

        /// <summary>
        /// 一条医嘱的计价项目：诊疗项目（类别与名称）及途径对照的收费项目
        /// </summary>
        public int GetClinicItemPriceList(IHDEnumClinicItemClass eClass, string strOrderText, string strAdministration, ref IHDClinicItemPriceList list)
        {
            // Matches either the order's own clinic item, by class and name, or any clinic item
            // named after the administration route. Ordering by the boolean n.item_name =
            // :administration puts the order item's charges (false) ahead of the route's charges
            // (true), each group in charge_item_no order. A null route compares as unknown and
            // matches nothing, which leaves only the order item's charges.
            return Fill(list, Sql("SELECT " + PRICE_COLUMNS + " FROM clinic_item_name_dict n"
                + " JOIN clinic_vs_charge v ON v.clinic_item_class = n.clinic_item_class AND v.clinic_item_code = n.item_code"
                + " WHERE (n.clinic_item_class = :item_class AND n.item_name = :order_text) OR n.item_name = :administration"
                + " ORDER BY n.item_name = :administration, v.charge_item_no")
                .SetParam("item_class", eClass).SetParam("order_text", strOrderText).SetParam("administration", strAdministration), clsRow => ReadPrice(clsRow));
        }

        /// <summary>
        /// 本事务临时医嘱表中各医嘱的计价项目（子医嘱号为 1 的再加途径的收费项目），带医嘱主键
        /// </summary>
        public int GetClinicItemPriceList(ref IHDClinicItemPriceList list)
        {
            // Same lookup, done for every row of doctor_orders_temp at once. The route's charges
            // join only for sub-order 1, so a group of sub-orders is charged for its route once.
            // Results come grouped by order key, with item charges before route charges.
            return Fill(list, Sql("SELECT t.patient_id, t.visit_id, t.order_no, t.order_sub_no, " + PRICE_COLUMNS + " FROM doctor_orders_temp t"
                + " JOIN clinic_item_name_dict n ON (n.clinic_item_class = t.order_class AND n.item_name = t.order_text) OR (t.order_sub_no = 1 AND n.item_name = t.administration)"
                + " JOIN clinic_vs_charge v ON v.clinic_item_class = n.clinic_item_class AND v.clinic_item_code = n.item_code"
                + " ORDER BY t.patient_id, t.visit_id, t.order_no, t.order_sub_no, n.item_name = t.administration, v.charge_item_no"), clsRow => ReadPrice(clsRow));
        }

        /// <summary>
        /// 临时医嘱表中各医嘱对照到的药品（药品代码在列表中）的规格、单位与剂量
        /// </summary>
        public int GetDrugItemPriceList(List<string> listDrugCode, ref IHDClinicItemPriceList list)
        {
            // Drops null and repeated codes before the query; for example, ["A", null, "A", "B"]
            // becomes ["A", "B"]. When nothing is left, the method returns 0 without querying and
            // leaves list untouched, because an empty IN list is not valid SQL.
            List<string> listCode = listDrugCode.Where(strCode => strCode != null).Distinct().ToList();
            if (listCode.Count == 0)
            {
                return 0;
            }
            // drug_dict is joined on drug code alone. A code with several specs therefore yields
            // one row per spec for each matching order, sorted by spec within that order.
            return Fill(list, Sql("SELECT t.patient_id, t.visit_id, t.order_no, t.order_sub_no, v.charge_item_code, d.drug_name, d.drug_spec, d.units, d.dose_units, d.dose_per_unit"
                + " FROM doctor_orders_temp t JOIN clinic_item_name_dict n ON n.clinic_item_class = t.order_class AND n.item_name = t.order_text"
                + " JOIN clinic_vs_charge v ON v.clinic_item_class = n.clinic_item_class AND v.clinic_item_code = n.item_code"
                + " JOIN drug_dict d ON d.drug_code = v.charge_item_code WHERE v.charge_item_code IN (:codes)"
                + " ORDER BY t.patient_id, t.visit_id, t.order_no, t.order_sub_no, d.drug_spec").SetParameterList("codes", listCode), clsRow => new IHDClinicItemPrice
            {
                strPatientID = ReadString(clsRow, "patient_id"), nVisitID = ReadInt(clsRow, "visit_id"), nOrderNo = ReadInt(clsRow, "order_no"), nOrderSubNo = ReadInt(clsRow, "order_sub_no"),
                strChargeItemCode = ReadString(clsRow, "charge_item_code"), strPriceItemName = ReadString(clsRow, "drug_name"), strItemSpec = ReadString(clsRow, "drug_spec"),
                strDrugUnits = ReadString(clsRow, "units"), strDosageUnits = ReadString(clsRow, "dose_units"), dDosePerUnits = ReadDouble(clsRow, "dose_per_unit")
            });
        }

        /// <summary>
        /// 药品费用：名称以 strItemName 开头的药品（库房给出时只取该库房）的库存规格、厂家、单位与数量
        /// </summary>
        public int GetMedicineCostList(IHDEnumClinicItemClass eClass, string strItemName, string strStorage, ref IHDMedicineCostList list)
        {
            // The storage condition and its binding are both gated on strStorage being non-null,
            // so they must stay paired. The name is matched as a prefix: "Amo" binds "Amo%".
            // Joining on both code and spec ties each stock row to its own dictionary entry.
            ISQLQuery clsQuery = Sql("SELECT d.drug_name, s.drug_spec, s.firm_id, s.units, s.quantity FROM drug_stock s JOIN drug_dict d ON d.drug_code = s.drug_code"
                + " AND d.drug_spec = s.drug_spec WHERE d.drug_name LIKE :item_name" + (strStorage != null ? " AND s.storage = :storage" : "")
                + " ORDER BY d.drug_name, s.drug_spec, s.firm_id").SetParam("item_name", strItemName + "%");
            if (strStorage != null)
            {
                clsQuery.SetParam("storage", strStorage);
            }
            // eClass plays no part in the query; it is copied into every result as a label.
            return Fill(list, clsQuery, clsRow => new IHDMedicineCost
            {
                eClinicItemClass = eClass, strPriceItemName = ReadString(clsRow, "drug_name"), strDrugSpec = ReadString(clsRow, "drug_spec"), strFirmID = ReadString(clsRow, "firm_id"),
                strUnits = ReadString(clsRow, "units"), nAmount = ReadInt(clsRow, "quantity")
            });
        }
    }
}
