using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;
using ModelMapping;

namespace DataDeal.IHDOutDocOperation
{
    public partial class OutpPrescDAO
    {
        /// <summary>
        /// 医嘱执行附加表行
        /// </summary>
        internal static IHDOutpDoctorOrderItems ReadOrderItem(IDictionary r)
        {
            IHDOutpDoctorOrderItems c = new IHDOutpDoctorOrderItems();
            c.dtVisitDate = DT(r, "visit_date") ?? DateTime.MinValue;
            c.nVisitNO = N(r, "visit_no") ?? 0;
            c.OrderNO = N(r, "order_no") ?? 0;
            c.nItemNO = N(r, "item_no") ?? 0;
            c.nItemSubNO = N(r, "item_sub_no") ?? 0;
            c.strPhamClass = S(r, "pham_class");
            c.strPhamName = S(r, "pham_name");
            c.strPhamCode = S(r, "pham_code");
            c.strPhamSpec = S(r, "pham_spec");
            c.strFirmID = S(r, "firm_id");
            c.dPerAmount = D(r, "per_amount");
            c.strPUnit = S(r, "p_unit");
            c.strFrequency = S(r, "frequency");
            c.nDays = N(r, "days");
            c.dAmount = D(r, "amount");
            c.nRepetition = N(r, "repetition");
            c.strUnit = S(r, "unit");
            c.nNumbers = N(r, "numbers");
            c.strNUnit = S(r, "n_unit");
            c.nNumberPerPackage = N(r, "number_per_package");
            c.strAdministration = S(r, "administration");
            c.strPerformedBy = S(r, "performed_by");
            c.dCosts = D(r, "costs");
            c.dPayments = D(r, "payments");
            c.strNotes = S(r, "notes");
            c.Poisanesth = N(r, "poisanesth");
            c.OwnFlag = N(r, "own_flag");
            c.InsurClass = N(r, "insur_class");
            c.Specimen = S(r, "specimen");
            c.ExamClass = S(r, "exam_class");
            c.ExamSubClass = S(r, "exam_sub_class");
            return c;
        }

        /// <summary>
        /// 病人处方中的药品项目，药品代码和规格给了才作条件
        /// </summary>
        public int GetOutBillItemsList(string strPatientID, string strPhamCode, string strPhamSpec, ref IHDOutpDoctorOrderItemsList clsOutpDoctorOrderItemsList)
        {
            StringBuilder sb = new StringBuilder("SELECT i.* FROM outp_doctor_order_items i JOIN outp_doctor_presc_master m"
                + " ON m.visit_date = i.visit_date AND m.visit_no = i.visit_no WHERE m.patient_id = :patient_id");
            if (strPhamCode != null) sb.Append(" AND i.pham_code = :pham_code");
            if (strPhamSpec != null) sb.Append(" AND i.pham_spec = :pham_spec");
            ISQLQuery q = Sql(sb.Append(" ORDER BY i.visit_date, i.visit_no, i.order_no, i.item_no, i.item_sub_no").ToString()).P("patient_id", strPatientID);
            if (strPhamCode != null) q.P("pham_code", strPhamCode);
            if (strPhamSpec != null) q.P("pham_spec", strPhamSpec);
            return Fill(clsOutpDoctorOrderItemsList, q, ReadOrderItem);
        }

        /// <summary>
        /// 费别下药品的限制级别，规格给了才作条件
        /// </summary>
        public int GetOutBillItemsLevel(string strChargeType, string strItemCode, string strItemSpec, ref int nConstrainedLevel)
        {
            ISQLQuery q = Sql("SELECT constrained_level FROM drug_constrained_level WHERE charge_type = :charge_type AND item_code = :item_code"
                + (strItemSpec != null ? " AND item_spec = :item_spec" : "")).P("charge_type", strChargeType).P("item_code", strItemCode);
            if (strItemSpec != null) q.P("item_spec", strItemSpec);
            IList<IDictionary> list = Select(q);
            if (list.Count > 0)
            {
                nConstrainedLevel = N(list[0], "constrained_level") ?? 0;
            }
            return list.Count;
        }

        /// <summary>
        /// 插入门诊医生处方主表
        /// </summary>
        public int InsertOutpDoctorPrescMaster(IHDOutpDoctorPrescMaster c)
        {
            return Execute(Sql("INSERT INTO outp_doctor_presc_master (patient_id, outp_id, visit_date, visit_time, visit_no, name, sex, age, identity,"
                + " charge_type, unit_in_contract, ordered_by, prescriber, charge_flag) VALUES (:patient_id, :outp_id, :visit_date, :visit_time, :visit_no,"
                + " :name, :sex, :age, :identity, :charge_type, :unit_in_contract, :ordered_by, :prescriber, :charge_flag)")
                .P("patient_id", c.PatientID).P("outp_id", c.OutpID).P("visit_date", c.VisitDate).P("visit_time", c.VisitTime).P("visit_no", c.VisitNO)
                .P("name", c.Name).P("sex", c.Sex).P("age", c.Age).P("identity", c.Identity).P("charge_type", c.ChargeType)
                .P("unit_in_contract", c.UnitInContract).P("ordered_by", c.OrderBy).P("prescriber", c.PrescRiber).P("charge_flag", c.ChargeFlag));
        }

        /// <summary>
        /// 插入门诊医嘱暂存
        /// </summary>
        public int InsertOutpOrderDescTemp(IHDOutpOrderDescTemp c)
        {
            return Execute(Sql("INSERT INTO outp_order_desc_temp (patient_id, outp_id, visit_date, visit_no, presc_indicator, ordered_by_dept, ordered_by_doctor)"
                + " VALUES (:patient_id, :outp_id, :visit_date, :visit_no, :presc_indicator, :ordered_by_dept, :ordered_by_doctor)")
                .P("patient_id", c.PatientID).P("outp_id", c.OutpID).P("visit_date", c.VisitDate).P("visit_no", c.VisitNO)
                .P("presc_indicator", c.PrescIndicator).P("ordered_by_dept", c.OrderedByDept).P("ordered_by_doctor", c.OrderedByDoctor));
        }

        /// <summary>
        /// 插入门诊费用项目暂存
        /// </summary>
        public int InsertOutpBillItemsTemp(IHDOutpBillItemsTemp c)
        {
            return Execute(Sql("INSERT INTO outp_bill_items_temp (visit_date, visit_no, item_no, item_class, class_on_rcpt, item_code, item_name, item_spec,"
                + " amount, units, performed_by, costs, charges) VALUES (:visit_date, :visit_no, :item_no, :item_class, :class_on_rcpt, :item_code,"
                + " :item_name, :item_spec, :amount, :units, :performed_by, :costs, :charges)")
                .P("visit_date", c.VisitDate).P("visit_no", c.VisitNO).P("item_no", c.ItemNO).P("item_class", c.ItemClass).P("class_on_rcpt", c.ClassOnRcpt)
                .P("item_code", c.ItemCode).P("item_name", c.ItemName).P("item_spec", c.ItemSpec).P("amount", c.Amount).P("units", c.Units)
                .P("performed_by", c.PerformedBy).P("costs", c.Cost).P("charges", c.Charges));
        }

        /// <summary>
        /// 插入门诊费用项目
        /// </summary>
        public int InsertOutpBillItems(IHDTBDOutpBillItems c)
        {
            return Execute(Sql("INSERT INTO outp_bill_items (visit_date, visit_no, rcpt_no, item_no, item_class, class_on_rcpt, item_code, item_name, item_spec,"
                + " amount, units, performed_by, costs, charges, special_charge, purchase_price, minus_flag) VALUES (:visit_date, :visit_no, :rcpt_no,"
                + " :item_no, :item_class, :class_on_rcpt, :item_code, :item_name, :item_spec, :amount, :units, :performed_by, :costs, :charges,"
                + " :special_charge, :purchase_price, :minus_flag)")
                .P("visit_date", c.dtVisitDate).P("visit_no", c.nVisitNO).P("rcpt_no", c.strRcptNo).P("item_no", c.nItemNO).P("item_class", c.strItemClass)
                .P("class_on_rcpt", c.strClassOnRcpt).P("item_code", c.strItemCode).P("item_name", c.strItemName).P("item_spec", c.strItemSpec)
                .P("amount", c.dAmount).P("units", c.strUnit).P("performed_by", c.strPerformedBy).P("costs", c.dCost).P("charges", c.dCharge)
                .P("special_charge", c.dSpecialCharge).P("purchase_price", c.dPurchasePrice).P("minus_flag", c.strMinusFlag));
        }

        /// <summary>
        /// 插入医嘱执行附加表
        /// </summary>
        public int InsertOutpDoctorOrderItems(IHDOutpDoctorOrderItems c)
        {
            return Execute(Sql("INSERT INTO outp_doctor_order_items (visit_date, visit_no, order_no, item_no, item_sub_no, pham_class, pham_name, pham_code,"
                + " pham_spec, firm_id, per_amount, p_unit, frequency, days, amount, repetition, unit, numbers, n_unit, number_per_package, administration,"
                + " performed_by, costs, payments, notes, poisanesth, own_flag, insur_class, specimen, exam_class, exam_sub_class) VALUES (:visit_date,"
                + " :visit_no, :order_no, :item_no, :item_sub_no, :pham_class, :pham_name, :pham_code, :pham_spec, :firm_id, :per_amount, :p_unit,"
                + " :frequency, :days, :amount, :repetition, :unit, :numbers, :n_unit, :number_per_package, :administration, :performed_by, :costs,"
                + " :payments, :notes, :poisanesth, :own_flag, :insur_class, :specimen, :exam_class, :exam_sub_class)")
                .P("visit_date", c.dtVisitDate).P("visit_no", c.nVisitNO).P("order_no", c.OrderNO).P("item_no", c.nItemNO).P("item_sub_no", c.nItemSubNO)
                .P("pham_class", c.strPhamClass).P("pham_name", c.strPhamName).P("pham_code", c.strPhamCode).P("pham_spec", c.strPhamSpec)
                .P("firm_id", c.strFirmID).P("per_amount", c.dPerAmount).P("p_unit", c.strPUnit).P("frequency", c.strFrequency).P("days", c.nDays)
                .P("amount", c.dAmount).P("repetition", c.nRepetition).P("unit", c.strUnit).P("numbers", c.nNumbers).P("n_unit", c.strNUnit)
                .P("number_per_package", c.nNumberPerPackage).P("administration", c.strAdministration).P("performed_by", c.strPerformedBy)
                .P("costs", c.dCosts).P("payments", c.dPayments).P("notes", c.strNotes).P("poisanesth", c.Poisanesth).P("own_flag", c.OwnFlag)
                .P("insur_class", c.InsurClass).P("specimen", c.Specimen).P("exam_class", c.ExamClass).P("exam_sub_class", c.ExamSubClass));
        }

        /// <summary>
        /// 病人在就诊日期范围内的处方主表，按就诊日期和就诊号
        /// </summary>
        public int GetOrderListByDay(string strPatId, DateTime dtStartVisitDate, DateTime dtEndVisitDate, ref IHDTBDOutpDoctorPrescMasterList clsOutpDoctorPrescMasterList)
        {
            return Fill(clsOutpDoctorPrescMasterList, Sql("SELECT * FROM outp_doctor_presc_master WHERE patient_id = :patient_id"
                + " AND visit_date >= :start_date AND visit_date <= :end_date ORDER BY visit_date, visit_no")
                .P("patient_id", strPatId).P("start_date", dtStartVisitDate).P("end_date", dtEndVisitDate), r =>
            {
                IHDTBDOutpDoctorPrescMaster c = new IHDTBDOutpDoctorPrescMaster();
                c.strPatId = S(r, "patient_id");
                c.nOutpId = N(r, "outp_id");
                c.dtVisitDate = DT(r, "visit_date") ?? DateTime.MinValue;
                c.strVisitTime = S(r, "visit_time");
                c.nVisitNo = N(r, "visit_no") ?? 0;
                c.strName = S(r, "name");
                c.strSex = S(r, "sex");
                c.nAge = N(r, "age");
                c.strIdentity = S(r, "identity");
                c.strChargeType = S(r, "charge_type");
                c.strUnitInContract = S(r, "unit_in_contract");
                c.strOrderedBy = S(r, "ordered_by");
                c.strPrescriber = S(r, "prescriber");
                c.nChargeFlag = N(r, "charge_flag");
                return c;
            });
        }

        private IDictionary First(ISQLQuery q)
        {
            IList<IDictionary> list = Select(q);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 费别名称对应的药房存储类型
        /// </summary>
        public int GetStorageTypeByChargeType(string strChargeTypeName, ref string strStorageType)
        {
            IDictionary r = First(Sql("SELECT storage_type FROM charge_type_dict WHERE charge_type_name = :name").P("name", strChargeTypeName));
            if (r == null)
            {
                return 0;
            }
            strStorageType = S(r, "storage_type");
            return 1;
        }

        /// <summary>
        /// 存储类型对应的药房编码和名称
        /// </summary>
        public int GetStorageInfoBystorageType(string strStorageType, ref string strStorageCode, ref string strStorageName)
        {
            IDictionary r = First(Sql("SELECT storage_code, storage_name FROM drug_storage_dept WHERE storage_type = :storage_type ORDER BY storage_code")
                .P("storage_type", strStorageType));
            if (r == null)
            {
                return 0;
            }
            strStorageCode = S(r, "storage_code");
            strStorageName = S(r, "storage_name");
            return 1;
        }

        /// <summary>
        /// 药品在药房的库存标准；库房给了按库房，否则按存储类型的药房
        /// </summary>
        public int GetDrugStandard(int nSupplyIndicator, string strStorageType, string strStorage, string strDrugCode, ref DrugStock clsDrugStock)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM drug_stock WHERE drug_code = :drug_code AND supply_indicator = :supply_indicator");
            if (strStorage != null) sb.Append(" AND storage = :storage");
            else if (strStorageType != null) sb.Append(" AND storage IN (SELECT storage_code FROM drug_storage_dept WHERE storage_type = :storage_type)");
            ISQLQuery q = Sql(sb.Append(" ORDER BY storage, drug_spec").ToString()).P("drug_code", strDrugCode).P("supply_indicator", nSupplyIndicator);
            if (strStorage != null) q.P("storage", strStorage);
            else if (strStorageType != null) q.P("storage_type", strStorageType);
            IDictionary r = First(q);
            if (r == null)
            {
                return 0;
            }
            clsDrugStock = new DrugStock();
            clsDrugStock.Storage = S(r, "storage");
            clsDrugStock.DrugCode = S(r, "drug_code");
            clsDrugStock.DrugName = S(r, "drug_name");
            clsDrugStock.DrugSpec = S(r, "drug_spec");
            clsDrugStock.Units = S(r, "units");
            clsDrugStock.FirmId = S(r, "firm_id");
            clsDrugStock.PackageSpec = S(r, "package_spec");
            clsDrugStock.PackageUnits = S(r, "package_units");
            clsDrugStock.Quantity = D(r, "quantity");
            clsDrugStock.SupplyIndicator = N(r, "supply_indicator");
            return 1;
        }

        /// <summary>
        /// 药房名称和药品库存限量天数
        /// </summary>
        public int GetLimitDayByStorgeCode(string strStorageCode, ref string strStorageName, ref int nLimitDay)
        {
            IDictionary r = First(Sql("SELECT storage_name, limit_day FROM drug_storage_dept WHERE storage_code = :storage_code").P("storage_code", strStorageCode));
            if (r == null)
            {
                return 0;
            }
            strStorageName = S(r, "storage_name");
            nLimitDay = N(r, "limit_day") ?? 0;
            return 1;
        }

        /// <summary>
        /// 特殊病种项目的说明，规格和单位给了才作条件
        /// </summary>
        public int GetSpecialDiseaseEntity(string strItemCode, string strItemSpec, string strUnit, ref string strSm)
        {
            StringBuilder sb = new StringBuilder("SELECT sm FROM special_disease_item WHERE item_code = :item_code");
            if (strItemSpec != null) sb.Append(" AND item_spec = :item_spec");
            if (strUnit != null) sb.Append(" AND units = :units");
            ISQLQuery q = Sql(sb.ToString()).P("item_code", strItemCode);
            if (strItemSpec != null) q.P("item_spec", strItemSpec);
            if (strUnit != null) q.P("units", strUnit);
            IDictionary r = First(q);
            if (r == null)
            {
                return 0;
            }
            strSm = S(r, "sm");
            return 1;
        }

        /// <summary>
        /// 费别的价格调整
        /// </summary>
        public int GetChargePriceSchedule(string strChargeType, ref ChargePriceSchedule clsChargePriceSchedule)
        {
            IDictionary r = First(Sql("SELECT * FROM charge_price_schedule WHERE charge_type = :charge_type").P("charge_type", strChargeType));
            if (r == null)
            {
                return 0;
            }
            clsChargePriceSchedule = new ChargePriceSchedule();
            clsChargePriceSchedule.ChargeType = S(r, "charge_type");
            clsChargePriceSchedule.PriceCoeffNumerator = D(r, "price_coeff_numerator");
            clsChargePriceSchedule.PriceCoeffDenominator = D(r, "price_coeff_denominator");
            clsChargePriceSchedule.ChargeSpecialIndicator = N(r, "charge_special_indicator");
            return 1;
        }

        /// <summary>
        /// 按项目类别、使用标志、输入码（前缀）和药品代码查药品字典的第一项
        /// </summary>
        public int GetOutpOrderDict(string strInputCode, char chUserFlag, string strChargeType, string strDrugCode, char chItemClass, ref DrugNameDict clsDrugNameDict)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM drug_name_dict WHERE item_class = :item_class AND user_flag = :user_flag");
            if (strInputCode != null) sb.Append(" AND input_code LIKE :input_code");
            if (strDrugCode != null) sb.Append(" AND drug_code = :drug_code");
            ISQLQuery q = Sql(sb.Append(" ORDER BY std_indicator DESC, drug_code, drug_name").ToString()).P("item_class", chItemClass).P("user_flag", chUserFlag);
            if (strInputCode != null) q.P("input_code", strInputCode + "%");
            if (strDrugCode != null) q.P("drug_code", strDrugCode);
            IDictionary r = First(q);
            if (r == null)
            {
                return 0;
            }
            clsDrugNameDict = new DrugNameDict();
            clsDrugNameDict.DrugCode = S(r, "drug_code");
            clsDrugNameDict.DrugName = S(r, "drug_name");
            clsDrugNameDict.StdIndicator = N(r, "std_indicator");
            clsDrugNameDict.InputCode = S(r, "input_code");
            return 1;
        }

        private int DeleteByVisit(string strTable, DateTime dtVisitDate, int nVisitNo)
        {
            return Execute(Sql("DELETE FROM " + strTable + " WHERE visit_date = :visit_date AND visit_no = :visit_no")
                .P("visit_date", dtVisitDate).P("visit_no", nVisitNo));
        }

        /// <summary>
        /// 删除一次就诊的处方主表
        /// </summary>
        public int DelOutpDoctorPrescMaster(DateTime dtVisitDate, int nVisitNo)
        {
            return DeleteByVisit("outp_doctor_presc_master", dtVisitDate, nVisitNo);
        }

        /// <summary>
        /// 删除一次就诊的医嘱暂存
        /// </summary>
        public int DelOutpOrderDescTemp(DateTime dtVisitDate, int nVisitNo)
        {
            return DeleteByVisit("outp_order_desc_temp", dtVisitDate, nVisitNo);
        }

        /// <summary>
        /// 删除一次就诊的费用项目暂存
        /// </summary>
        public int DelOutpBillItemsTemp(DateTime dtVisitDate, int nVisitNo)
        {
            return DeleteByVisit("outp_bill_items_temp", dtVisitDate, nVisitNo);
        }

        /// <summary>
        /// 删除一次就诊的医嘱执行附加表
        /// </summary>
        public int DelOutpDoctorOrderItems(DateTime dtVisitDate, int nVisitNo)
        {
            return DeleteByVisit("outp_doctor_order_items", dtVisitDate, nVisitNo);
        }
    }
}
