/*
 * Reads and writes a visit's outpatient prescription rows, keyed by visit_date and visit_no. It
 * also looks up dictionary rows: charge types, drug storage departments, stock, constraint levels,
 * price schedules, special-disease items and drug names. Every statement is raw SQL with named
 * parameters, built with Sql and run through Select, Execute or Fill from DAOBase on the session
 * given to the constructor. Optional filters are added only when their argument is non-null, and
 * the SQL text and the bindings are guarded by the same tests. Single-row lookups go through
 * First, return 1 or 0, and write their ref arguments only on a hit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using ModelMapping;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpPrescDAO：数据访问
    /// </summary>
    public class OutpPrescDAO : DAOBase
    {
        /// <summary>
        /// The session is kept by DAOBase, and every query in this class is created on it through
        /// Sql.
        /// </summary>
        public OutpPrescDAO(ISession session) : base(session) { }

        /// <summary>
        /// 医嘱执行附加表行
        /// </summary>
        internal static IHDOutpDoctorOrderItems ReadOrderItem(IDictionary clsRow)
        {
            // Maps one outp_doctor_order_items row to an order item. It is static, so it needs no
            // DAO instance, and GetOutBillItemsList passes it to Fill as the row mapper.
            IHDOutpDoctorOrderItems clsOutpDoctorOrderItems = new IHDOutpDoctorOrderItems();
            // The five key columns (visit date, visit number, order, item and sub-item numbers)
            // fall back to DateTime.MinValue or 0 when null, so the key fields never hold null.
            clsOutpDoctorOrderItems.dtVisitDate = ReadDateTime(clsRow, "visit_date") ?? DateTime.MinValue;
            clsOutpDoctorOrderItems.nVisitNO = ReadInt(clsRow, "visit_no") ?? 0;
            clsOutpDoctorOrderItems.OrderNO = ReadInt(clsRow, "order_no") ?? 0;
            clsOutpDoctorOrderItems.nItemNO = ReadInt(clsRow, "item_no") ?? 0;
            clsOutpDoctorOrderItems.nItemSubNO = ReadInt(clsRow, "item_sub_no") ?? 0;
            clsOutpDoctorOrderItems.strPhamClass = ReadString(clsRow, "pham_class");
            clsOutpDoctorOrderItems.strPhamName = ReadString(clsRow, "pham_name");
            clsOutpDoctorOrderItems.strPhamCode = ReadString(clsRow, "pham_code");
            clsOutpDoctorOrderItems.strPhamSpec = ReadString(clsRow, "pham_spec");
            clsOutpDoctorOrderItems.strFirmID = ReadString(clsRow, "firm_id");
            // From here on, the non-key columns get no default, so whatever ReadDouble, ReadInt or
            // ReadString returns for a null column lands in the field.
            clsOutpDoctorOrderItems.dPerAmount = ReadDouble(clsRow, "per_amount");
            clsOutpDoctorOrderItems.strPUnit = ReadString(clsRow, "p_unit");
            clsOutpDoctorOrderItems.strFrequency = ReadString(clsRow, "frequency");
            clsOutpDoctorOrderItems.nDays = ReadInt(clsRow, "days");
            clsOutpDoctorOrderItems.dAmount = ReadDouble(clsRow, "amount");
            clsOutpDoctorOrderItems.nRepetition = ReadInt(clsRow, "repetition");
            clsOutpDoctorOrderItems.strUnit = ReadString(clsRow, "unit");
            clsOutpDoctorOrderItems.nNumbers = ReadInt(clsRow, "numbers");
            clsOutpDoctorOrderItems.strNUnit = ReadString(clsRow, "n_unit");
            clsOutpDoctorOrderItems.nNumberPerPackage = ReadInt(clsRow, "number_per_package");
            clsOutpDoctorOrderItems.strAdministration = ReadString(clsRow, "administration");
            clsOutpDoctorOrderItems.strPerformedBy = ReadString(clsRow, "performed_by");
            clsOutpDoctorOrderItems.dCosts = ReadDouble(clsRow, "costs");
            clsOutpDoctorOrderItems.dPayments = ReadDouble(clsRow, "payments");
            clsOutpDoctorOrderItems.strNotes = ReadString(clsRow, "notes");
            clsOutpDoctorOrderItems.Poisanesth = ReadInt(clsRow, "poisanesth");
            clsOutpDoctorOrderItems.OwnFlag = ReadInt(clsRow, "own_flag");
            clsOutpDoctorOrderItems.InsurClass = ReadInt(clsRow, "insur_class");
            clsOutpDoctorOrderItems.Specimen = ReadString(clsRow, "specimen");
            clsOutpDoctorOrderItems.ExamClass = ReadString(clsRow, "exam_class");
            clsOutpDoctorOrderItems.ExamSubClass = ReadString(clsRow, "exam_sub_class");
            return clsOutpDoctorOrderItems;
        }

        /// <summary>
        /// 病人处方中的药品项目，药品代码和规格给了才作条件
        /// </summary>
        public int GetOutBillItemsList(string strPatientID, string strPhamCode, string strPhamSpec, ref IHDOutpDoctorOrderItemsList clsOutpDoctorOrderItemsList)
        {
            // The join on the visit key lets items be filtered by patient. The items table, as
            // InsertOutpDoctorOrderItems writes it, has no patient_id column, so the filter has to
            // go through the master row. An item with no master row for its visit is never
            // returned.
            StringBuilder sb = new StringBuilder("SELECT i.* FROM outp_doctor_order_items i JOIN outp_doctor_presc_master m"
                + " ON m.visit_date = i.visit_date AND m.visit_no = i.visit_no WHERE m.patient_id = :patient_id");
            // A null code or spec drops that filter. For example, a code with a null spec returns
            // every spec of that drug across all the patient's visits.
            if (strPhamCode != null)
            {
                sb.Append(" AND i.pham_code = :pham_code");
            }
            if (strPhamSpec != null)
            {
                sb.Append(" AND i.pham_spec = :pham_spec");
            }
            // ORDER BY is appended after the optional filters, giving rows in visit, order, item
            // and sub-item order. The null tests that follow must match the ones above, so that
            // every placeholder in the text gets exactly one binding.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY i.visit_date, i.visit_no, i.order_no, i.item_no, i.item_sub_no").ToString()).SetParam("patient_id", strPatientID);
            if (strPhamCode != null)
            {
                clsQuery.SetParam("pham_code", strPhamCode);
            }
            if (strPhamSpec != null)
            {
                clsQuery.SetParam("pham_spec", strPhamSpec);
            }
            // Fill maps each row with ReadOrderItem into the caller's list, and its int result is
            // returned as is.
            return Fill(clsOutpDoctorOrderItemsList, clsQuery, ReadOrderItem);
        }

        /// <summary>
        /// 费别下药品的限制级别，规格给了才作条件
        /// </summary>
        public int GetOutBillItemsLevel(string strChargeType, string strItemCode, string strItemSpec, ref int nConstrainedLevel)
        {
            // The spec condition is spliced in with a conditional expression. Its test on
            // strItemSpec must stay identical to the one that guards the binding below.
            ISQLQuery clsQuery = Sql("SELECT constrained_level FROM drug_constrained_level WHERE charge_type = :charge_type AND item_code = :item_code"
                + (strItemSpec != null ? " AND item_spec = :item_spec" : "")).SetParam("charge_type", strChargeType).SetParam("item_code", strItemCode);
            if (strItemSpec != null)
            {
                clsQuery.SetParam("item_spec", strItemSpec);
            }
            // No ORDER BY is given, so when several rows match (for example, spec null and two
            // specs stored for the item), the row used is whichever the database returns first.
            IList<IDictionary> list = Select(clsQuery);
            if (list.Count > 0)
            {
                // A null constrained_level becomes 0. With no rows, nConstrainedLevel keeps the
                // caller's value and the method returns 0.
                nConstrainedLevel = ReadInt(list[0], "constrained_level") ?? 0;
            }
            // This is the number of matching rows, not 0 or 1, so a caller can see that several
            // levels matched.
            return list.Count;
        }

        /// <summary>
        /// 插入门诊医生处方主表
        /// </summary>
        public int InsertOutpDoctorPrescMaster(IHDOutpDoctorPrescMaster clsOutpDoctorPrescMaster)
        {
            // Binds 14 columns by name. The property names differ in places, for example OrderBy
            // feeds ordered_by and PrescRiber feeds prescriber.
            return Execute(Sql("INSERT INTO outp_doctor_presc_master (patient_id, outp_id, visit_date, visit_time, visit_no, name, sex, age, identity,"
                + " charge_type, unit_in_contract, ordered_by, prescriber, charge_flag) VALUES (:patient_id, :outp_id, :visit_date, :visit_time, :visit_no,"
                + " :name, :sex, :age, :identity, :charge_type, :unit_in_contract, :ordered_by, :prescriber, :charge_flag)")
                .SetParam("patient_id", clsOutpDoctorPrescMaster.PatientID).SetParam("outp_id", clsOutpDoctorPrescMaster.OutpID).SetParam("visit_date", clsOutpDoctorPrescMaster.VisitDate).SetParam("visit_time", clsOutpDoctorPrescMaster.VisitTime).SetParam("visit_no", clsOutpDoctorPrescMaster.VisitNO)
                .SetParam("name", clsOutpDoctorPrescMaster.Name).SetParam("sex", clsOutpDoctorPrescMaster.Sex).SetParam("age", clsOutpDoctorPrescMaster.Age).SetParam("identity", clsOutpDoctorPrescMaster.Identity).SetParam("charge_type", clsOutpDoctorPrescMaster.ChargeType)
                .SetParam("unit_in_contract", clsOutpDoctorPrescMaster.UnitInContract).SetParam("ordered_by", clsOutpDoctorPrescMaster.OrderBy).SetParam("prescriber", clsOutpDoctorPrescMaster.PrescRiber).SetParam("charge_flag", clsOutpDoctorPrescMaster.ChargeFlag));
        }

        /// <summary>
        /// 插入门诊医嘱暂存
        /// </summary>
        public int InsertOutpOrderDescTemp(IHDOutpOrderDescTemp clsOutpOrderDescTemp)
        {
            // Writes a 7-column staging row for the visit. DelOutpOrderDescTemp removes such rows
            // by the same visit_date and visit_no.
            return Execute(Sql("INSERT INTO outp_order_desc_temp (patient_id, outp_id, visit_date, visit_no, presc_indicator, ordered_by_dept, ordered_by_doctor)"
                + " VALUES (:patient_id, :outp_id, :visit_date, :visit_no, :presc_indicator, :ordered_by_dept, :ordered_by_doctor)")
                .SetParam("patient_id", clsOutpOrderDescTemp.PatientID).SetParam("outp_id", clsOutpOrderDescTemp.OutpID).SetParam("visit_date", clsOutpOrderDescTemp.VisitDate).SetParam("visit_no", clsOutpOrderDescTemp.VisitNO)
                .SetParam("presc_indicator", clsOutpOrderDescTemp.PrescIndicator).SetParam("ordered_by_dept", clsOutpOrderDescTemp.OrderedByDept).SetParam("ordered_by_doctor", clsOutpOrderDescTemp.OrderedByDoctor));
        }

        /// <summary>
        /// 插入门诊费用项目暂存
        /// </summary>
        public int InsertOutpBillItemsTemp(IHDOutpBillItemsTemp clsOutpBillItemsTemp)
        {
            // Writes 13 columns; the Cost property feeds the costs column. Compared with
            // InsertOutpBillItems, this staging row has no rcpt_no, special_charge, purchase_price
            // or minus_flag.
            return Execute(Sql("INSERT INTO outp_bill_items_temp (visit_date, visit_no, item_no, item_class, class_on_rcpt, item_code, item_name, item_spec,"
                + " amount, units, performed_by, costs, charges) VALUES (:visit_date, :visit_no, :item_no, :item_class, :class_on_rcpt, :item_code,"
                + " :item_name, :item_spec, :amount, :units, :performed_by, :costs, :charges)")
                .SetParam("visit_date", clsOutpBillItemsTemp.VisitDate).SetParam("visit_no", clsOutpBillItemsTemp.VisitNO).SetParam("item_no", clsOutpBillItemsTemp.ItemNO).SetParam("item_class", clsOutpBillItemsTemp.ItemClass).SetParam("class_on_rcpt", clsOutpBillItemsTemp.ClassOnRcpt)
                .SetParam("item_code", clsOutpBillItemsTemp.ItemCode).SetParam("item_name", clsOutpBillItemsTemp.ItemName).SetParam("item_spec", clsOutpBillItemsTemp.ItemSpec).SetParam("amount", clsOutpBillItemsTemp.Amount).SetParam("units", clsOutpBillItemsTemp.Units)
                .SetParam("performed_by", clsOutpBillItemsTemp.PerformedBy).SetParam("costs", clsOutpBillItemsTemp.Cost).SetParam("charges", clsOutpBillItemsTemp.Charges));
        }

        /// <summary>
        /// 插入门诊费用项目
        /// </summary>
        public int InsertOutpBillItems(IHDTBDOutpBillItems clsTBDOutpBillItems)
        {
            // Same columns as the staging insert plus rcpt_no, special_charge, purchase_price and
            // minus_flag, 17 in all. strUnit, dCost and dCharge feed units, costs and charges.
            return Execute(Sql("INSERT INTO outp_bill_items (visit_date, visit_no, rcpt_no, item_no, item_class, class_on_rcpt, item_code, item_name, item_spec,"
                + " amount, units, performed_by, costs, charges, special_charge, purchase_price, minus_flag) VALUES (:visit_date, :visit_no, :rcpt_no,"
                + " :item_no, :item_class, :class_on_rcpt, :item_code, :item_name, :item_spec, :amount, :units, :performed_by, :costs, :charges,"
                + " :special_charge, :purchase_price, :minus_flag)")
                .SetParam("visit_date", clsTBDOutpBillItems.dtVisitDate).SetParam("visit_no", clsTBDOutpBillItems.nVisitNO).SetParam("rcpt_no", clsTBDOutpBillItems.strRcptNo).SetParam("item_no", clsTBDOutpBillItems.nItemNO).SetParam("item_class", clsTBDOutpBillItems.strItemClass)
                .SetParam("class_on_rcpt", clsTBDOutpBillItems.strClassOnRcpt).SetParam("item_code", clsTBDOutpBillItems.strItemCode).SetParam("item_name", clsTBDOutpBillItems.strItemName).SetParam("item_spec", clsTBDOutpBillItems.strItemSpec)
                .SetParam("amount", clsTBDOutpBillItems.dAmount).SetParam("units", clsTBDOutpBillItems.strUnit).SetParam("performed_by", clsTBDOutpBillItems.strPerformedBy).SetParam("costs", clsTBDOutpBillItems.dCost).SetParam("charges", clsTBDOutpBillItems.dCharge)
                .SetParam("special_charge", clsTBDOutpBillItems.dSpecialCharge).SetParam("purchase_price", clsTBDOutpBillItems.dPurchasePrice).SetParam("minus_flag", clsTBDOutpBillItems.strMinusFlag));
        }

        /// <summary>
        /// 插入医嘱执行附加表
        /// </summary>
        public int InsertOutpDoctorOrderItems(IHDOutpDoctorOrderItems clsOutpDoctorOrderItems)
        {
            // Writes the same 31 columns that ReadOrderItem reads back. A row inserted here comes
            // back through GetOutBillItemsList once a master row with the same visit key and
            // patient exists. A column added to one side must be added to the other.
            return Execute(Sql("INSERT INTO outp_doctor_order_items (visit_date, visit_no, order_no, item_no, item_sub_no, pham_class, pham_name, pham_code,"
                + " pham_spec, firm_id, per_amount, p_unit, frequency, days, amount, repetition, unit, numbers, n_unit, number_per_package, administration,"
                + " performed_by, costs, payments, notes, poisanesth, own_flag, insur_class, specimen, exam_class, exam_sub_class) VALUES (:visit_date,"
                + " :visit_no, :order_no, :item_no, :item_sub_no, :pham_class, :pham_name, :pham_code, :pham_spec, :firm_id, :per_amount, :p_unit,"
                + " :frequency, :days, :amount, :repetition, :unit, :numbers, :n_unit, :number_per_package, :administration, :performed_by, :costs,"
                + " :payments, :notes, :poisanesth, :own_flag, :insur_class, :specimen, :exam_class, :exam_sub_class)")
                .SetParam("visit_date", clsOutpDoctorOrderItems.dtVisitDate).SetParam("visit_no", clsOutpDoctorOrderItems.nVisitNO).SetParam("order_no", clsOutpDoctorOrderItems.OrderNO).SetParam("item_no", clsOutpDoctorOrderItems.nItemNO).SetParam("item_sub_no", clsOutpDoctorOrderItems.nItemSubNO)
                .SetParam("pham_class", clsOutpDoctorOrderItems.strPhamClass).SetParam("pham_name", clsOutpDoctorOrderItems.strPhamName).SetParam("pham_code", clsOutpDoctorOrderItems.strPhamCode).SetParam("pham_spec", clsOutpDoctorOrderItems.strPhamSpec)
                .SetParam("firm_id", clsOutpDoctorOrderItems.strFirmID).SetParam("per_amount", clsOutpDoctorOrderItems.dPerAmount).SetParam("p_unit", clsOutpDoctorOrderItems.strPUnit).SetParam("frequency", clsOutpDoctorOrderItems.strFrequency).SetParam("days", clsOutpDoctorOrderItems.nDays)
                .SetParam("amount", clsOutpDoctorOrderItems.dAmount).SetParam("repetition", clsOutpDoctorOrderItems.nRepetition).SetParam("unit", clsOutpDoctorOrderItems.strUnit).SetParam("numbers", clsOutpDoctorOrderItems.nNumbers).SetParam("n_unit", clsOutpDoctorOrderItems.strNUnit)
                .SetParam("number_per_package", clsOutpDoctorOrderItems.nNumberPerPackage).SetParam("administration", clsOutpDoctorOrderItems.strAdministration).SetParam("performed_by", clsOutpDoctorOrderItems.strPerformedBy)
                .SetParam("costs", clsOutpDoctorOrderItems.dCosts).SetParam("payments", clsOutpDoctorOrderItems.dPayments).SetParam("notes", clsOutpDoctorOrderItems.strNotes).SetParam("poisanesth", clsOutpDoctorOrderItems.Poisanesth).SetParam("own_flag", clsOutpDoctorOrderItems.OwnFlag)
                .SetParam("insur_class", clsOutpDoctorOrderItems.InsurClass).SetParam("specimen", clsOutpDoctorOrderItems.Specimen).SetParam("exam_class", clsOutpDoctorOrderItems.ExamClass).SetParam("exam_sub_class", clsOutpDoctorOrderItems.ExamSubClass));
        }

        /// <summary>
        /// 病人在就诊日期范围内的处方主表，按就诊日期和就诊号
        /// </summary>
        public int GetOrderListByDay(string strPatId, DateTime dtStartVisitDate, DateTime dtEndVisitDate, ref IHDTBDOutpDoctorPrescMasterList clsOutpDoctorPrescMasterList)
        {
            // Both date bounds are inclusive (>= and <=), and a start later than the end matches
            // nothing. Rows come back with the earliest visit first, then by visit number.
            return Fill(clsOutpDoctorPrescMasterList, Sql("SELECT * FROM outp_doctor_presc_master WHERE patient_id = :patient_id"
                + " AND visit_date >= :start_date AND visit_date <= :end_date ORDER BY visit_date, visit_no")
                .SetParam("patient_id", strPatId).SetParam("start_date", dtStartVisitDate).SetParam("end_date", dtEndVisitDate), clsRow =>
            {
                IHDTBDOutpDoctorPrescMaster clsTBDOutpDoctorPrescMaster = new IHDTBDOutpDoctorPrescMaster();
                clsTBDOutpDoctorPrescMaster.strPatId = ReadString(clsRow, "patient_id");
                clsTBDOutpDoctorPrescMaster.nOutpId = ReadInt(clsRow, "outp_id");
                // As in ReadOrderItem, only visit date and visit number get defaults (MinValue and
                // 0). All other columns are copied as read.
                clsTBDOutpDoctorPrescMaster.dtVisitDate = ReadDateTime(clsRow, "visit_date") ?? DateTime.MinValue;
                clsTBDOutpDoctorPrescMaster.strVisitTime = ReadString(clsRow, "visit_time");
                clsTBDOutpDoctorPrescMaster.nVisitNo = ReadInt(clsRow, "visit_no") ?? 0;
                clsTBDOutpDoctorPrescMaster.strName = ReadString(clsRow, "name");
                clsTBDOutpDoctorPrescMaster.strSex = ReadString(clsRow, "sex");
                clsTBDOutpDoctorPrescMaster.nAge = ReadInt(clsRow, "age");
                clsTBDOutpDoctorPrescMaster.strIdentity = ReadString(clsRow, "identity");
                clsTBDOutpDoctorPrescMaster.strChargeType = ReadString(clsRow, "charge_type");
                clsTBDOutpDoctorPrescMaster.strUnitInContract = ReadString(clsRow, "unit_in_contract");
                clsTBDOutpDoctorPrescMaster.strOrderedBy = ReadString(clsRow, "ordered_by");
                clsTBDOutpDoctorPrescMaster.strPrescriber = ReadString(clsRow, "prescriber");
                clsTBDOutpDoctorPrescMaster.nChargeFlag = ReadInt(clsRow, "charge_flag");
                return clsTBDOutpDoctorPrescMaster;
            });
        }

        /// <summary>
        /// Returns the first row, or null when the query returns none. Each single-row lookup below
        /// turns that null into a return value of 0.
        /// </summary>
        private IDictionary First(ISQLQuery clsQuery)
        {
            IList<IDictionary> list = Select(clsQuery);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 费别名称对应的药房存储类型
        /// </summary>
        public int GetStorageTypeByChargeType(string strChargeTypeName, ref string strStorageType)
        {
            // The lookup is by charge_type_name, not by a code. With no ORDER BY, if a name
            // appears more than once, the row used is whichever comes first.
            IDictionary clsRow = First(Sql("SELECT storage_type FROM charge_type_dict WHERE charge_type_name = :name").SetParam("name", strChargeTypeName));
            if (clsRow == null)
            {
                return 0;
            }
            strStorageType = ReadString(clsRow, "storage_type");
            return 1;
        }

        /// <summary>
        /// 存储类型对应的药房编码和名称
        /// </summary>
        public int GetStorageInfoBystorageType(string strStorageType, ref string strStorageCode, ref string strStorageName)
        {
            // A storage type can map to several departments. ORDER BY storage_code makes the one
            // with the lowest code the result, and both ref strings are set together.
            IDictionary clsRow = First(Sql("SELECT storage_code, storage_name FROM drug_storage_dept WHERE storage_type = :storage_type ORDER BY storage_code")
                .SetParam("storage_type", strStorageType));
            if (clsRow == null)
            {
                return 0;
            }
            strStorageCode = ReadString(clsRow, "storage_code");
            strStorageName = ReadString(clsRow, "storage_name");
            return 1;
        }

        /// <summary>
        /// 药品在药房的库存标准；库房给了按库房，否则按存储类型的药房
        /// </summary>
        public int GetDrugStandard(int nSupplyIndicator, string strStorageType, string strStorage, string strDrugCode, ref DrugStock clsDrugStock)
        {
            // Drug code and supply indicator are always applied. The storage filter below is
            // optional.
            StringBuilder sb = new StringBuilder("SELECT * FROM drug_stock WHERE drug_code = :drug_code AND supply_indicator = :supply_indicator");
            // strStorage takes precedence, and strStorageType is ignored whenever strStorage is
            // given. With storage null and a type given, the subquery limits rows to departments
            // of that type. With both null, any storage matches.
            if (strStorage != null)
            {
                sb.Append(" AND storage = :storage");
            }
            else if (strStorageType != null)
            {
                sb.Append(" AND storage IN (SELECT storage_code FROM drug_storage_dept WHERE storage_type = :storage_type)");
            }
            // Sorting by storage and then drug_spec makes First return the lowest storage code,
            // and within it the lowest spec. The binding branches that follow mirror the text
            // branches exactly.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY storage, drug_spec").ToString()).SetParam("drug_code", strDrugCode).SetParam("supply_indicator", nSupplyIndicator);
            if (strStorage != null)
            {
                clsQuery.SetParam("storage", strStorage);
            }
            else if (strStorageType != null)
            {
                clsQuery.SetParam("storage_type", strStorageType);
            }
            // Only one stock row is returned even when the drug sits in several storages. Callers
            // that need every storage do not get them here.
            IDictionary clsRow = First(clsQuery);
            if (clsRow == null)
            {
                return 0;
            }
            // clsDrugStock is replaced with a new object only on a hit. When 0 is returned, the
            // caller's reference is untouched.
            clsDrugStock = new DrugStock();
            clsDrugStock.Storage = ReadString(clsRow, "storage");
            clsDrugStock.DrugCode = ReadString(clsRow, "drug_code");
            clsDrugStock.DrugName = ReadString(clsRow, "drug_name");
            clsDrugStock.DrugSpec = ReadString(clsRow, "drug_spec");
            clsDrugStock.Units = ReadString(clsRow, "units");
            clsDrugStock.FirmId = ReadString(clsRow, "firm_id");
            clsDrugStock.PackageSpec = ReadString(clsRow, "package_spec");
            clsDrugStock.PackageUnits = ReadString(clsRow, "package_units");
            clsDrugStock.Quantity = ReadDouble(clsRow, "quantity");
            clsDrugStock.SupplyIndicator = ReadInt(clsRow, "supply_indicator");
            return 1;
        }

        /// <summary>
        /// 药房名称和药品库存限量天数
        /// </summary>
        public int GetLimitDayByStorgeCode(string strStorageCode, ref string strStorageName, ref int nLimitDay)
        {
            // Looks up a single department by its code, with no ordering. If codes repeat, the
            // first row returned is used.
            IDictionary clsRow = First(Sql("SELECT storage_name, limit_day FROM drug_storage_dept WHERE storage_code = :storage_code").SetParam("storage_code", strStorageCode));
            if (clsRow == null)
            {
                return 0;
            }
            strStorageName = ReadString(clsRow, "storage_name");
            // A null limit_day reads as 0, so a stored 0 and a missing value come back the same.
            // storage_name is copied without a default.
            nLimitDay = ReadInt(clsRow, "limit_day") ?? 0;
            return 1;
        }

        /// <summary>
        /// 特殊病种项目的说明，规格和单位给了才作条件
        /// </summary>
        public int GetSpecialDiseaseEntity(string strItemCode, string strItemSpec, string strUnit, ref string strSm)
        {
            // Same optional-filter pattern as above: a null spec or unit drops that condition. The
            // same two checks are repeated for the bindings further down.
            StringBuilder sb = new StringBuilder("SELECT sm FROM special_disease_item WHERE item_code = :item_code");
            if (strItemSpec != null)
            {
                sb.Append(" AND item_spec = :item_spec");
            }
            if (strUnit != null)
            {
                sb.Append(" AND units = :units");
            }
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("item_code", strItemCode);
            if (strItemSpec != null)
            {
                clsQuery.SetParam("item_spec", strItemSpec);
            }
            if (strUnit != null)
            {
                clsQuery.SetParam("units", strUnit);
            }
            // There is no ORDER BY, so when several rows match, the first row the database returns
            // supplies sm. With none, strSm is left as passed and 0 is returned.
            IDictionary clsRow = First(clsQuery);
            if (clsRow == null)
            {
                return 0;
            }
            strSm = ReadString(clsRow, "sm");
            return 1;
        }

        /// <summary>
        /// 费别的价格调整
        /// </summary>
        public int GetChargePriceSchedule(string strChargeType, ref ChargePriceSchedule clsChargePriceSchedule)
        {
            // Only the first matching schedule row is read, and there is no ordering among
            // several.
            IDictionary clsRow = First(Sql("SELECT * FROM charge_price_schedule WHERE charge_type = :charge_type").SetParam("charge_type", strChargeType));
            if (clsRow == null)
            {
                return 0;
            }
            clsChargePriceSchedule = new ChargePriceSchedule();
            clsChargePriceSchedule.ChargeType = ReadString(clsRow, "charge_type");
            // Numerator and denominator are returned separately, exactly as stored. Nothing here
            // combines them into a single coefficient.
            clsChargePriceSchedule.PriceCoeffNumerator = ReadDouble(clsRow, "price_coeff_numerator");
            clsChargePriceSchedule.PriceCoeffDenominator = ReadDouble(clsRow, "price_coeff_denominator");
            clsChargePriceSchedule.ChargeSpecialIndicator = ReadInt(clsRow, "charge_special_indicator");
            return 1;
        }

        /// <summary>
        /// 按项目类别、使用标志、输入码（前缀）和药品代码查药品字典的第一项
        /// </summary>
        public int GetOutpOrderDict(string strInputCode, char chUserFlag, string strChargeType, string strDrugCode, char chItemClass, ref DrugNameDict clsDrugNameDict)
        {
            // item_class and user_flag are char parameters and are always applied. The input code
            // and drug code conditions are optional.
            StringBuilder sb = new StringBuilder("SELECT * FROM drug_name_dict WHERE item_class = :item_class AND user_flag = :user_flag");
            if (strInputCode != null)
            {
                // strChargeType does not appear in the query, so the result is the same for every
                // charge type.
                sb.Append(" AND input_code LIKE :input_code");
            }
            if (strDrugCode != null)
            {
                sb.Append(" AND drug_code = :drug_code");
            }
            // std_indicator DESC puts the highest indicator first, then the lowest drug code and
            // name. First therefore returns the best-ranked match.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY std_indicator DESC, drug_code, drug_name").ToString()).SetParam("item_class", chItemClass).SetParam("user_flag", chUserFlag);
            if (strInputCode != null)
            {
                // The input code is a prefix match: for example, "AB" binds "AB%" and also matches
                // "ABC". Any % or _ inside strInputCode still act as LIKE wildcards.
                clsQuery.SetParam("input_code", strInputCode + "%");
            }
            if (strDrugCode != null)
            {
                clsQuery.SetParam("drug_code", strDrugCode);
            }
            // With several matches, only the top-ranked row is returned. clsDrugNameDict is
            // replaced only when a row exists.
            IDictionary clsRow = First(clsQuery);
            if (clsRow == null)
            {
                return 0;
            }
            clsDrugNameDict = new DrugNameDict();
            clsDrugNameDict.DrugCode = ReadString(clsRow, "drug_code");
            clsDrugNameDict.DrugName = ReadString(clsRow, "drug_name");
            clsDrugNameDict.StdIndicator = ReadInt(clsRow, "std_indicator");
            clsDrugNameDict.InputCode = ReadString(clsRow, "input_code");
            return 1;
        }

        /// <summary>
        /// Shared delete for the four visit tables. The table name is concatenated into the SQL
        /// text because an identifier cannot be a bound parameter. The method is private, each
        /// caller below passes a fixed table name, and the visit key is bound.
        /// </summary>
        private int DeleteByVisit(string strTable, DateTime dtVisitDate, int nVisitNo)
        {
            // Deletes every row of that visit in the given table, not a single item, and returns
            // what Execute returns.
            return Execute(Sql("DELETE FROM " + strTable + " WHERE visit_date = :visit_date AND visit_no = :visit_no")
                .SetParam("visit_date", dtVisitDate).SetParam("visit_no", nVisitNo));
        }

        /// <summary>
        /// 删除一次就诊的处方主表
        /// </summary>
        public int DelOutpDoctorPrescMaster(DateTime dtVisitDate, int nVisitNo)
        {
            // Deletes from outp_doctor_presc_master only. After this, the visit's order items are
            // no longer returned by GetOutBillItemsList, whose join needs the master row, but they
            // stay in their table until DelOutpDoctorOrderItems runs.
            return DeleteByVisit("outp_doctor_presc_master", dtVisitDate, nVisitNo);
        }

        /// <summary>
        /// 删除一次就诊的医嘱暂存
        /// </summary>
        public int DelOutpOrderDescTemp(DateTime dtVisitDate, int nVisitNo)
        {
            // Clears the rows that InsertOutpOrderDescTemp wrote for the visit.
            return DeleteByVisit("outp_order_desc_temp", dtVisitDate, nVisitNo);
        }

        /// <summary>
        /// 删除一次就诊的费用项目暂存
        /// </summary>
        public int DelOutpBillItemsTemp(DateTime dtVisitDate, int nVisitNo)
        {
            // Clears the rows that InsertOutpBillItemsTemp wrote for the visit. Rows in
            // outp_bill_items are not touched by any method here.
            return DeleteByVisit("outp_bill_items_temp", dtVisitDate, nVisitNo);
        }

        /// <summary>
        /// 删除一次就诊的医嘱执行附加表
        /// </summary>
        public int DelOutpDoctorOrderItems(DateTime dtVisitDate, int nVisitNo)
        {
            // Clears the items that InsertOutpDoctorOrderItems wrote and GetOutBillItemsList reads
            // back for this visit.
            return DeleteByVisit("outp_doctor_order_items", dtVisitDate, nVisitNo);
        }
    }
}
