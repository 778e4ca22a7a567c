using System;
using System.Collections.Generic;
using DataDeal;
using DataDeal.IHDOutDocOperation;
using NHibernate;
using TALLEREN.DataModel;
using TALLEREN.IService;
using TALLEREN.Service;
using Xunit;

namespace TALLEREN.Tests
{
    [Collection("host")]
    public class OutpTests
    {
        [Fact]
        public void PatMedrec_saves_updates_reads_and_lists_records()
        {
            T.Sql("DELETE FROM outp_medrec");
            IPatMedrecService c = T.Client<IPatMedrecService>(typeof(PatMedrecService));
            IHDOutpMedrec m = new IHDOutpMedrec();
            m.strPatientId = "P1";
            m.nOutpId = 2;
            m.strSymptom = "cough";
            m.dtVisitDate = new DateTime(2026, 3, 1);
            Assert.Equal(0, c.SavePatMedrec(m));
            m.strDiagName = "cold";
            Assert.Equal(0, c.SavePatMedrec(m));
            m.nOutpId = 1;
            m.strSymptom = "fever";
            Assert.Equal(0, c.SavePatMedrec(m));
            m.strDoctor = "d1";
            Assert.Equal(0, c.UpdatePatMedrec(m));

            IHDOutpMedrec read = null;
            Assert.Equal(0, c.GetPatMedrec("P1", 2, ref read));
            Assert.Equal("cough", read.strSymptom);
            Assert.Equal("cold", read.strDiagName);
            Assert.Equal(new DateTime(2026, 3, 1), read.dtVisitDate);
            IHDOutpMedrec none = null;
            Assert.Equal(0, c.GetPatMedrec("P1", 9, ref none));
            Assert.Null(none);

            IHDOutpMedrecList list = new IHDOutpMedrecList();
            Assert.Equal(0, c.GetPatMedrecList("P1", ref list));
            Assert.Equal(new int?[] { 1, 2 }, list.ConvertAll(x => x.nOutpId));
            Assert.Equal("d1", list[0].strDoctor);
            Assert.Contains("strPatientId", T.Fault(() => c.GetPatMedrecList("", ref list)));
            m.strPatientId = null;
            Assert.Contains("clsOutpMedrec.strPatientId", T.Fault(() => c.SavePatMedrec(m)));
        }

        [Fact]
        public void PatMedrec_templets_save_list_update_and_delete()
        {
            T.Sql("DELETE FROM disease_dict");
            IPatMedrecService c = T.Client<IPatMedrecService>(typeof(PatMedrecService));
            IHDDiseaseDict d = new IHDDiseaseDict();
            d.strDeptCode = "0101";
            d.strDisease = "flu";
            d.strSymptom = "fever";
            Assert.Equal(0, c.SaveMedrecTemplet(d));
            d.strDisease = "asthma";
            Assert.Equal(0, c.SaveMedrecTemplet(d));
            Assert.Equal(0, c.UpdateMedrecTemplet(d, "wheeze"));
            IHDDiseaseDictList list = new IHDDiseaseDictList();
            Assert.Equal(0, c.GetMedrecTemplets("0101", ref list));
            Assert.Equal(new[] { "asthma", "flu" }, list.ConvertAll(x => x.strDisease));
            Assert.Equal("wheeze", list[0].strSymptom);
            Assert.Equal(0, c.DeleteMedrecTemplet(d));
            list = new IHDDiseaseDictList();
            Assert.Equal(0, c.GetMedrecTemplets("0101", ref list));
            Assert.Equal("flu", Assert.Single(list).strDisease);
            d.strDisease = null;
            Assert.Contains("clsDiseaseDict.strDisease", T.Fault(() => c.DeleteMedrecTemplet(d)));
        }

        [Fact]
        public void ToRegister_card_prepay_insurance_visit_code_and_charge_type()
        {
            T.Sql("DELETE FROM pat_master_index; DELETE FROM outp_prepay_rcpt; DELETE FROM outp_bill_items; DELETE FROM insurance_accounts; DELETE FROM charge_type_dict");
            T.Sql("INSERT INTO pat_master_index (patient_id, name, card_status, rund_code) VALUES ('P1', 'Li', '1', 'R9')");
            T.Sql("INSERT INTO outp_prepay_rcpt (patient_id, amount) VALUES ('P1', 100), ('P1', 50.5), ('P2', 7)");
            T.Sql("INSERT INTO outp_bill_items (patient_id, visit_date, charges) VALUES ('P1', LOCALTIMESTAMP, 12), ('P1', LOCALTIMESTAMP, 3), ('P1', '2020-01-01', 99)");
            T.Sql("INSERT INTO insurance_accounts (insurance_no, patient_id, insurance_type, account_balance) VALUES ('I2', 'P1', 'city', 20.5), ('I1', 'P1', 'army', NULL)");
            T.Sql("INSERT INTO charge_type_dict (charge_type_code, charge_type_name) VALUES (3, '医保')");
            IToRegisterService c = T.Client<IToRegisterService>(typeof(ToRegisterService));
            string strStatus = null, strRun = null;
            Assert.Equal(0, c.GetPatCardStatus("P1", ref strStatus, ref strRun));
            Assert.Equal("1", strStatus);
            Assert.Equal("R9", strRun);
            Assert.Contains("strPatCode", T.Fault(() => c.GetPatCardStatus("", ref strStatus, ref strRun)));
            double dPay = -1, dCharge = -1;
            Assert.Equal(0, c.GetPrePay("P1", ref dPay, ref dCharge));
            Assert.Equal(150.5, dPay);
            Assert.Equal(15, dCharge);
            dPay = -1;
            dCharge = -1;
            Assert.Equal(0, c.GetPrePay("P3", ref dPay, ref dCharge));
            Assert.Equal(-1, dPay);
            Assert.Equal(-1, dCharge);
            IHDInsuranceAccountsList ins = new IHDInsuranceAccountsList();
            Assert.Equal(0, c.GetInsuranceInfoList("P1", ref ins));
            Assert.Equal(new[] { "I1", "I2" }, ins.ConvertAll(x => x.InsuranceNo));
            Assert.Equal(20.5, ins[1].AccountBalance);
            int n1 = 0, n2 = 0;
            Assert.Equal(0, c.GetVisitCode(ref n1));
            Assert.Equal(0, c.GetVisitCode(ref n2));
            Assert.Equal(n1 + 1, n2);
            int nType = 0;
            Assert.Equal(0, c.GetChargeTypeByName("医保", ref nType));
            Assert.Equal(3, nType);
            IHDPatBasicInfo pat = new IHDPatBasicInfo();
            pat.strName = "kept";
            Assert.Equal(0, c.GetChargeTypeInfo("P1", ref pat));
            Assert.Equal("kept", pat.strName);
        }

        [Fact]
        public void ToRegister_prices_extra_charge_register_info_and_clinic_types()
        {
            T.Sql("DELETE FROM clinic_type_dict; DELETE FROM outp_regist_price; DELETE FROM reform_price");
            T.Sql("INSERT INTO clinic_type_dict (clinic_type, serial_no, price, clinic_price, reg_class, reg_code, reg_item_name, reg_unit, addfee_flag, storage_type)"
                + " VALUES ('专家', 2, 10, 30, 'A', 'R1', '挂号费', '次', '1', 'S1'), ('普通', 1, 1, 5, 'A', 'R0', '挂号费', '次', NULL, NULL)");
            T.Sql("INSERT INTO outp_regist_price (charge_type, dept_code, price) VALUES ('自费', NULL, 8), ('自费', '0101', 18)");
            T.Sql("INSERT INTO reform_price (clinic_code, charge_type, clinic_price, charge_price) VALUES ('C1', '自费', 6, 4)");
            IToRegisterService c = T.Client<IToRegisterService>(typeof(ToRegisterService));
            double d = 0, d2 = 0;
            Assert.Equal(0, c.GetIndagationPrice("专家", ref d));
            Assert.Equal(30, d);
            Assert.Equal(0, c.GetOutpatientPrice("自费", ref d));
            Assert.Equal(8, d);
            Assert.Equal(0, c.GetSpecialDepthPrice("0101", "自费", ref d));
            Assert.Equal(18, d);
            Assert.Contains("strDeptCode", T.Fault(() => c.GetSpecialDepthPrice(null, "自费", ref d)));
            Assert.Equal(0, c.GetArmyHealthCareReformPrice("C1", "自费", ref d, ref d2));
            Assert.Equal(6, d);
            Assert.Equal(4, d2);
            char ch = 'x';
            Assert.Equal(0, c.GetExtraCharge("专家", ref ch));
            Assert.Equal('1', ch);
            ch = 'x';
            Assert.Equal(0, c.GetExtraCharge("普通", ref ch));
            Assert.Equal('x', ch);
            IHDRegisterInfo reg = null;
            Assert.Equal(0, c.GetRegisterInfo("专家", ref reg));
            Assert.Equal(10, reg.dPrice);
            Assert.Equal("R1", reg.strRegCode);
            IHDTBClinicTypeDict t = null;
            Assert.Equal(0, c.GetClinicPriceInfo("专家", ref t));
            Assert.Equal("S1", t.strStorageType);
            Assert.Contains("strClinicType", T.Fault(() => c.GetClinicPriceInfo("", ref t)));
            IHDTBClinicTypeDictList list = new IHDTBClinicTypeDictList();
            Assert.Equal(0, c.GetClinicTypeDict(ref list));
            Assert.Equal(new[] { "普通", "专家" }, list.ConvertAll(x => x.strClinicType));
        }

        [Fact]
        public void ToRegister_visits_first_visit_max_code_state_and_lists()
        {
            T.Sql("DELETE FROM clinic_master; DELETE FROM pat_master_index");
            T.Sql("INSERT INTO pat_master_index (patient_id, name, name_phonetic, inp_no, birth_place) VALUES ('P1', 'Li', 'LI', 'Z1', 'BJ')");
            T.Sql("INSERT INTO clinic_master (visit_date, visit_no, patient_id, name, name_phonetic, outp_id, visit_dept, registeration_status, age)"
                + " VALUES ('2026-03-01', 1, 'P1', 'Li', 'L', 1, '0101', 0, 30), ('2026-03-02', 5, 'P1', 'Li', 'L', 3, '0101', 0, 30), ('2026-03-02', 6, 'P2', 'Wu', 'W', 1, '0202', 0, 9)");
            IToRegisterService c = T.Client<IToRegisterService>(typeof(ToRegisterService));
            int n = -1;
            Assert.Equal(0, c.IsFirstSeeDoctor("P1", ref n));
            Assert.Equal(2, n);
            Assert.Equal(0, c.IsFirstSeeDoctor("P9", ref n));
            Assert.Equal(0, n);
            Assert.Equal(0, c.GetMaxOutPatientCode("P1", ref n));
            Assert.Equal(3, n);
            Assert.Equal(0, c.InsertRegister(new IHDClinicMaster()));
            Assert.Equal(0, c.SaveOrderDesc(new IHDTBDOutpOrderDesc()));

            IHDClinicMaster m = new IHDClinicMaster();
            m.dtVisitDate = new DateTime(2026, 3, 2);
            m.nVisitNO = 5;
            m.nRegisterationStatus = 2;
            Assert.Equal(0, c.UpdateClinicMasterState("d7", m));
            IHDClinicMasterList list = new IHDClinicMasterList();
            Assert.Equal(0, c.GetClinicMasterInfoList("0101", ref list));
            Assert.Equal(new int?[] { 1, 5 }, list.ConvertAll(x => x.nVisitNO));
            Assert.Equal("d7", list[1].strDoctor);
            Assert.Equal(2, list[1].nRegisterationStatus);
            m.nVisitNO = null;
            Assert.Contains("clsClinicMaster.nVisitNO", T.Fault(() => c.UpdateClinicMasterState("d7", m)));

            IHDClinicMaster q = new IHDClinicMaster();
            q.dtVisitDate = new DateTime(2026, 3, 1);
            q.nVisitNO = 1;
            IHDPatAndClinicMaster pc = null;
            Assert.Equal(0, c.GetClinicMasterState(q, new IHDPatMasterIndex(), ref pc));
            Assert.Equal("P1", pc.strPatientID);
            Assert.Equal("LI", pc.strPatNamePhonetic);
            Assert.Equal("L", pc.strClinicNamePhonetic);
            Assert.Equal("Z1", pc.strInpuNO);
            Assert.Equal(30, pc.nAge);
            Assert.Contains("clsClinicMaster", T.Fault(() => c.GetClinicMasterState(null, null, ref pc)));
        }

        private static readonly DateTime VD = new DateTime(2026, 4, 1, 9, 0, 0);

        [Fact]
        public void OutPresc_saves_little_and_enough_amount_prescriptions_lists_and_deletes()
        {
            T.Sql("DELETE FROM outp_doctor_presc_master; DELETE FROM outp_order_desc_temp; DELETE FROM outp_bill_items_temp; DELETE FROM outp_doctor_order_items;"
                + " DELETE FROM outp_order_desc; DELETE FROM outp_bill_items");
            IOutPrescService c = T.Client<IOutPrescService>(typeof(OutPrescService));
            IHDOutpDoctorPrescMaster m = new IHDOutpDoctorPrescMaster { PatientID = "P1", VisitDate = VD, VisitNO = 7, OutpID = 1, PrescRiber = "d1" };
            IHDOutpOrderDescTemp dt = new IHDOutpOrderDescTemp { PatientID = "P1", VisitDate = VD, VisitNO = 7, OrderedByDoctor = "d1" };
            IHDOutpBillItemsTemp bt = new IHDOutpBillItemsTemp { VisitDate = VD, VisitNO = 7, ItemNO = 1, ItemCode = "A01", Charges = 12.5 };
            IHDOutpDoctorOrderItems oi = new IHDOutpDoctorOrderItems { dtVisitDate = VD, nVisitNO = 7, OrderNO = 1, nItemNO = 1, strPhamCode = "A01", strPhamSpec = "10mg", nDays = 3 };
            Assert.Equal(0, c.SaveOutpPrescLittleAmount(m, dt, bt, oi));
            m.VisitNO = 8;
            oi.nVisitNO = 8;
            oi.strPhamCode = "B02";
            IHDTBDOutpOrderDesc od = new IHDTBDOutpOrderDesc { dtVisitDate = VD, nVisitNO = 8, strPatientID = "P1", strRcptNo = "R1" };
            IHDTBDOutpBillItems bi = new IHDTBDOutpBillItems { dtVisitDate = VD, nVisitNO = 8, nItemNO = 1, strItemCode = "B02", dCharge = 4 };
            Assert.Equal(0, c.SaveOutpPrescEnoughAmount(m, od, bi, oi));
            Assert.Equal(1, T.Sql("UPDATE outp_order_desc SET w_flag = 'x' WHERE rcpt_no = 'R1' AND visit_no = 8"));
            Assert.Equal(1, T.Sql("UPDATE outp_bill_items SET units = 'x' WHERE item_code = 'B02' AND charges = 4"));

            bi.strItemCode = null;
            m.VisitNO = 9;
            Assert.Contains("clsOutpBillItems.strItemCode", T.Fault(() => c.SaveOutpPrescEnoughAmount(m, od, bi, oi)));
            Assert.Equal(0, T.Sql("DELETE FROM outp_doctor_presc_master WHERE visit_no = 9"));
            m.PatientID = null;
            Assert.Contains("clsOutpDoctorPrescMaster.PatientID", T.Fault(() => c.SaveOutpPrescLittleAmount(m, dt, bt, oi)));

            IHDOutpDoctorOrderItemsList items = new IHDOutpDoctorOrderItemsList();
            Assert.Equal(0, c.GetOutBillItemsList("P1", null, null, ref items));
            Assert.Equal(new[] { "A01", "B02" }, items.ConvertAll(x => x.strPhamCode));
            Assert.Equal(3, items[0].nDays);
            items = new IHDOutpDoctorOrderItemsList();
            Assert.Equal(0, c.GetOutBillItemsList("P1", "A01", "10mg", ref items));
            Assert.Single(items);
            Assert.Equal(1, c.GetOutBillItemsList("P1", "A01", "20mg", ref items));

            IHDTBDOutpDoctorPrescMasterList masters = new IHDTBDOutpDoctorPrescMasterList();
            Assert.Equal(0, c.GetOrderListByDay("P1", VD.Date, VD.Date.AddDays(1), ref masters));
            Assert.Equal(new[] { 7, 8 }, masters.ConvertAll(x => x.nVisitNo));
            Assert.Equal("d1", masters[0].strPrescriber);

            Assert.Equal(0, c.DelOutpDoctorPrescMaster(VD, 7));
            Assert.Equal(0, c.DelOutpOrderDescTemp(VD, 7));
            Assert.Equal(0, c.DelOutpBillItemsTemp(VD, 7));
            Assert.Equal(0, c.DelOutpDoctorOrderItems(VD, 7));
            Assert.Equal(0, T.Sql("DELETE FROM outp_doctor_presc_master WHERE visit_no = 7; DELETE FROM outp_order_desc_temp; DELETE FROM outp_bill_items_temp; DELETE FROM outp_doctor_order_items WHERE visit_no = 7"));
            Assert.Equal(1, T.Sql("DELETE FROM outp_doctor_presc_master WHERE visit_no = 8"));
        }

        [Fact]
        public void OutPresc_dictionary_lookups()
        {
            T.Sql("DELETE FROM drug_constrained_level; DELETE FROM charge_type_dict; DELETE FROM drug_storage_dept; DELETE FROM drug_stock; DELETE FROM special_disease_item;"
                + " DELETE FROM charge_price_schedule; DELETE FROM drug_name_dict");
            T.Sql("INSERT INTO drug_constrained_level (charge_type, item_code, item_spec, constrained_level) VALUES ('自费', 'A01', '10mg', 2)");
            T.Sql("INSERT INTO charge_type_dict (charge_type_code, charge_type_name, storage_type) VALUES (1, '自费', 'WY')");
            T.Sql("INSERT INTO drug_storage_dept (storage_code, storage_name, storage_type, limit_day) VALUES ('S2', '西药房', 'WY', 7), ('S3', '中药房', 'ZY', 3)");
            T.Sql("INSERT INTO drug_stock (storage, drug_code, drug_spec, units, quantity, supply_indicator) VALUES ('S2', 'A01', '10mg', '片', 100, 1), ('S3', 'A01', '5mg', '片', 50, 1)");
            T.Sql("INSERT INTO special_disease_item (item_code, item_spec, units, sm) VALUES ('A01', '10mg', '片', '慢病用药')");
            T.Sql("INSERT INTO charge_price_schedule (charge_type, price_coeff_numerator, price_coeff_denominator, charge_special_indicator) VALUES ('自费', 1, 1, 0)");
            T.Sql("INSERT INTO drug_name_dict (drug_code, drug_name, std_indicator, input_code, item_class, user_flag) VALUES ('A01', '阿莫西林', 1, 'AMXL', 'A', '1'), ('A02', '阿奇霉素', 1, 'AQMS', 'A', '0')");
            IOutPrescService c = T.Client<IOutPrescService>(typeof(OutPrescService));
            int n = -1;
            Assert.Equal(0, c.GetOutBillItemsLevel("自费", "A01", null, ref n));
            Assert.Equal(2, n);
            n = -1;
            Assert.Equal(1, c.GetOutBillItemsLevel("医保", "A01", "10mg", ref n));
            Assert.Equal(-1, n);
            Assert.Contains("strItemCode", T.Fault(() => c.GetOutBillItemsLevel("自费", "", null, ref n)));
            string strType = null, strCode = null, strName = null;
            Assert.Equal(0, c.GetStorageTypeByChargeType("自费", ref strType));
            Assert.Equal("WY", strType);
            Assert.Equal(0, c.GetStorageInfoBystorageType("WY", ref strCode, ref strName));
            Assert.Equal("S2", strCode);
            Assert.Equal("西药房", strName);
            Assert.Equal(0, c.GetLimitDayByStorgeCode("S3", ref strName, ref n));
            Assert.Equal("中药房", strName);
            Assert.Equal(3, n);
            ModelMapping.DrugStock stock = null;
            Assert.Equal(0, c.GetDrugStandard(1, "ZY", null, "A01", ref stock));
            Assert.Equal("5mg", stock.DrugSpec);
            Assert.Equal(0, c.GetDrugStandard(1, null, "S2", "A01", ref stock));
            Assert.Equal(100, stock.Quantity);
            Assert.Contains("strDrugCode", T.Fault(() => c.GetDrugStandard(1, null, "S2", null, ref stock)));
            string strSm = null;
            Assert.Equal(0, c.GetSpecialDiseaseEntity("A01", "10mg", null, ref strSm));
            Assert.Equal("慢病用药", strSm);
            ModelMapping.ChargePriceSchedule sched = null;
            Assert.Equal(0, c.GetChargePriceSchedule("自费", ref sched));
            Assert.Equal(1, sched.PriceCoeffDenominator);
            ModelMapping.DrugNameDict drug = null;
            Assert.Equal(0, c.GetOutpOrderDict("A", '0', null, null, 'A', ref drug));
            Assert.Equal("A02", drug.DrugCode);
            Assert.Equal(0, c.GetOutpOrderDict(null, '1', "自费", "A01", 'A', ref drug));
            Assert.Equal("阿莫西林", drug.DrugName);
        }
            /// <summary>
        /// Runs rules on a session of the service's own factory in a committed transaction (outside
        /// the ambient transaction that Mono shows on the test thread).
        /// </summary>
        private static void Committed(Action<ISession> a)
        {
            using (new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Suppress))
            {
                ISession session = NHibernateDatabaseFactory.GetISession();
                using (ITransaction tx = session.BeginTransaction())
                {
                    a(session);
                    tx.Commit();
                }
                session.Close();
            }
        }

        private static OutpBillItemRules BillRules(ISession session)
        {
            OutpBillItemRules r = new OutpBillItemRules(new OutpBillItemDAO(session));
            r.SetValidate(new OutpBillItemValidate());
            return r;
        }

        private static IHDTBDOutpBillItems Bill(int nVisitNo, int nItemNo, string strCode, double dCharge)
        {
            return new IHDTBDOutpBillItems { dtVisitDate = VD, nVisitNO = nVisitNo, nItemNO = nItemNo, strItemCode = strCode, dCharge = dCharge, strPerformedBy = "PH" };
        }

        [Fact]
        public void OutDocPresc_bill_items_insert_update_read_delete_and_prices()
        {
            T.Sql("DELETE FROM outp_bill_items; DELETE FROM outp_order_desc; DELETE FROM outp_doctor_presc_master; DELETE FROM price_list");
            T.Sql("INSERT INTO outp_order_desc (visit_date, visit_no, patient_id, outp_id) VALUES (@p0, 7, 'P1', 2), (@p0, 8, 'P1', 3)", VD);
            T.Sql("INSERT INTO outp_doctor_presc_master (patient_id, outp_id, visit_date, visit_no, charge_flag) VALUES ('P1', 2, @p0, 7, 0), ('P1', 2, @p1, 9, 0)", VD, VD.AddHours(1));
            T.Sql("INSERT INTO price_list (item_class, item_code, item_spec, units, price, start_date, stop_date, performed_by, class_on_outp_rcpt) VALUES"
                + " ('A', 'X1', '1', '次', 5, '2020-01-01', NULL, 'LAB', 'C'), ('A', 'X1', '2', '次', 9, '2020-01-01', '2021-01-01', NULL, NULL)");
            IOutDocPrescService c = T.Client<IOutDocPrescService>(typeof(OutDocPrescService));
            IHDTBDOutpBillItemsList items = new IHDTBDOutpBillItemsList();
            items.Add(Bill(7, 1, "X1", 5));
            items.Add(Bill(7, 2, "X2", 6));
            items.Add(Bill(8, 1, "X3", 7));
            Assert.Equal(0, c.InsertOutpBillItemList(items));
            IHDTBDOutpBillItems b = Bill(7, 2, "X2", 60);
            Assert.Equal(0, c.UpdateOutpBillItem(b));
            IHDTBDOutpBillItemsList read = new IHDTBDOutpBillItemsList();
            Assert.Equal(0, c.GetOutpBillItems(VD, 7, ref read));
            Assert.Equal(new double?[] { 5, 60 }, read.ConvertAll(x => x.dCharge));
            Assert.Equal("PH", read[0].strPerformedBy);
            read = new IHDTBDOutpBillItemsList();
            Assert.Equal(0, c.GetOutpBillItemsByPatId("P1", 2, ref read));
            Assert.Equal(2, read.Count);
            Assert.Contains("strPatientID", T.Fault(() => c.GetOutpBillItemsByPatId(null, 2, ref read)));
            int n = -1;
            Assert.Equal(0, c.GetMaxItemCode("P1", 2, ref n));
            Assert.Equal(2, n);
            Assert.Equal(0, c.GetMaxItemCode("P1", 5, ref n));
            Assert.Equal(0, n);

            int nVisitNo = 0;
            DateTime dt = DateTime.MinValue;
            Assert.Equal(0, c.GetClinicIndexAndTime("P1", 2, 0, null, ref nVisitNo, ref dt));
            Assert.Equal(9, nVisitNo);
            Assert.Equal(0, c.GetClinicIndexAndTime("P1", 2, 0, "PH", ref nVisitNo, ref dt));
            Assert.Equal(7, nVisitNo);
            Assert.Equal(VD, dt);

            IHDTBDOutpPriceInfoList prices = new IHDTBDOutpPriceInfoList();
            Assert.Equal(0, c.GetItemCosts("X1", 'A', ref prices));
            Assert.Equal(5, Assert.Single(prices).dPrice);
            Assert.Equal('C', prices[0].chClassOnOutpRcpt);
            Assert.Equal("LAB", prices[0].strPerformanceBy);

            // these two deletes never commit: the service returns 0 and the rows stay
            Assert.Equal(0, c.DeleteLocalValuation(2, "P1", 1));
            Assert.Equal(0, c.DeleteOutpBillItems(7, VD));
            Assert.Equal(0, c.DeleteOutpBillItem(VD, 8, 1));
            read = new IHDTBDOutpBillItemsList();
            Assert.Equal(0, c.GetOutpBillItemsByPatId("P1", 2, ref read));
            Assert.Equal(2, read.Count);
            Committed(session =>
            {
                Assert.Equal(1, BillRules(session).DeleteLocalValuation(2, "P1", 1));
                Assert.Equal(0, BillRules(session).DeleteLocalValuation(3, "P1", 2));
                Assert.Equal(1, BillRules(session).DeleteOutpBillItems(7, VD));
            });
            Assert.Equal(0, T.Sql("DELETE FROM outp_bill_items"));
        }

        [Fact]
        public void OutDocPresc_order_desc_storage_presc_items_and_assistant()
        {
            T.Sql("DELETE FROM outp_order_desc; DELETE FROM drug_storage_dept; DELETE FROM charge_type_dict; DELETE FROM outp_doctor_presc_items; DELETE FROM outp_doctor_assistant");
            T.Sql("INSERT INTO charge_type_dict (charge_type_code, charge_type_name, storage_type) VALUES (1, '自费', 'WY')");
            T.Sql("INSERT INTO drug_storage_dept (storage_code, storage_name, storage_type, limit_day) VALUES ('S2', '西药房', 'WY', 7), ('S1', '急诊药房', 'WY', 1), ('S3', '中药房', 'ZY', 3)");
            IOutDocPrescService c = T.Client<IOutDocPrescService>(typeof(OutDocPrescService));
            IHDTBDOutpOrderDesc od = new IHDTBDOutpOrderDesc { dtVisitDate = new DateTime(2000, 1, 1), nVisitNO = 31, strPatientID = "P1", strOrderedByDoctor = "d1" };
            Assert.Equal(0, c.InsertOutpOrderDesc(ref od));
            Assert.True((DateTime.Now - od.dtVisitDate).Duration() < TimeSpan.FromHours(1));
            IHDTBDOutpOrderDesc read = null;
            Assert.Equal(0, c.GetOutpOrderDesc(od.dtVisitDate, 31, ref read));
            Assert.Equal("d1", read.strOrderedByDoctor);
            Assert.Equal(1, c.GetOutpOrderDesc(od.dtVisitDate, 32, ref read));
            od.strPatientID = null;
            Assert.Contains("clsOutpOrderDesc.strPatientID", T.Fault(() => c.InsertOutpOrderDesc(ref od)));

            IHDTBDOutpOrderDescList orders = new IHDTBDOutpOrderDescList();
            orders.Add(new IHDTBDOutpOrderDesc { dtVisitDate = VD, nVisitNO = 41, strPatientID = "P2" });
            orders.Add(new IHDTBDOutpOrderDesc { dtVisitDate = VD, nVisitNO = 42, strPatientID = "P2" });
            // SaveClinicOrderInfo, DeleteOrderInfo and SaveOutpDoctorAssistant never commit
            Assert.Equal(0, c.SaveClinicOrderInfo(orders));
            Assert.Equal(1, c.GetOutpOrderDesc(VD, 41, ref read));
            Committed(session => Assert.Equal(2, BillRules(session).SaveClinicOrderInfo(orders)));
            Assert.Equal(0, c.DeleteOrderInfo(41, VD));
            Assert.Equal(0, c.GetOutpOrderDesc(VD, 41, ref read));
            Committed(session => Assert.Equal(1, BillRules(session).DeleteOrderInfo(41, VD)));
            Assert.Equal(0, c.GetOutpOrderDesc(VD, 42, ref read));
            Assert.Equal(1, c.GetOutpOrderDesc(VD, 41, ref read));
            orders[0].strPatientID = "";
            Assert.Contains("clsClinicOrder.strPatientID", T.Fault(() => c.SaveClinicOrderInfo(orders)));

            IHDOutpPrescStorageList storages = new IHDOutpPrescStorageList();
            Assert.Equal(0, c.SearchOutpPrescStorage("自费", ref storages));
            Assert.Equal(new[] { "S1", "S2" }, storages.ConvertAll(x => x.strStorageCode));
            Assert.Equal(1, c.SearchOutpPrescStorage("医保", ref storages));

            IHDTBDOutpDoctorPrescItemsList pi = new IHDTBDOutpDoctorPrescItemsList();
            pi.Add(new IHDTBDOutpDoctorPrescItems { dtVisitDate = VD, nVisitNO = 5, nItemNO = 2, strPhamCode = "B", nAmount = 2 });
            pi.Add(new IHDTBDOutpDoctorPrescItems { dtVisitDate = VD, nVisitNO = 5, nItemNO = 1, strPhamCode = "A", nDays = 3 });
            Assert.Equal(0, c.InsertOutpDoctorPrescItemsList(pi));
            IHDTBDOutpDoctorPrescItemsList piRead = new IHDTBDOutpDoctorPrescItemsList();
            Assert.Equal(0, c.GetOutpDoctorPrescItemsList(VD, 5, ref piRead));
            Assert.Equal(new[] { "A", "B" }, piRead.ConvertAll(x => x.strPhamCode));
            Assert.Equal(2, piRead[1].nAmount);

            ModelMapping.OutpDoctorAssistant a = new ModelMapping.OutpDoctorAssistant { VisitDate = VD, VisitNo = 5, PatientId = "P1", Doctor = "d1", Assistant = "a1" };
            Assert.Equal(0, c.SaveOutpDoctorAssistant(a));
            Assert.Equal(0, T.Sql("DELETE FROM outp_doctor_assistant"));
            Committed(session => Assert.Equal(1, BillRules(session).SaveOutpDoctorAssistant(a)));
            Assert.Equal(1, T.Sql("DELETE FROM outp_doctor_assistant WHERE assistant = 'a1' AND visit_no = 5 AND visit_date = @p0", VD));
        }

        [Fact]
        public void OutDocPresc_temps_save_read_and_delete()
        {
            T.Sql("DELETE FROM outp_order_desc_temp; DELETE FROM outp_bill_items_temp");
            IOutDocPrescService c = T.Client<IOutDocPrescService>(typeof(OutDocPrescService));
            ModelMapping.OutpOrderDesc od = new ModelMapping.OutpOrderDesc { PatientId = "P1", OutpId = 4, VisitDate = VD, VisitNo = 11 };
            IHDTBDOutpBillItemsList items = new IHDTBDOutpBillItemsList();
            items.Add(Bill(11, 2, "Y2", 2));
            items.Add(Bill(11, 1, "Y1", 1));
            items.Add(Bill(12, 1, "Y3", 3));
            // none of the temp writes commits: the service returns 0 and nothing changes
            Assert.Equal(0, c.SaveOutpOrderDescTemp(od));
            Assert.Equal(0, c.SaveOutpBillItemsTemp(items));
            IHDTBDOutpBillItemsList read = new IHDTBDOutpBillItemsList();
            Assert.Equal(0, c.GetOutBillItemsTemp("P1", 4, ref read));
            Assert.Empty(read);
            Committed(session =>
            {
                Assert.Equal(1, BillRules(session).SaveOutpOrderDescTemp(od));
                Assert.Equal(3, BillRules(session).SaveOutpBillItemsTemp(items));
            });
            Assert.Equal(0, c.GetOutBillItemsTemp("P1", 4, ref read));
            Assert.Equal(new[] { "Y1", "Y2" }, read.ConvertAll(x => x.strItemCode));
            Assert.Equal(0, c.DeleteOutpOrderDescTemp(11, VD));
            Assert.Equal(0, c.DeleteOutpBillItemsTemp(11, VD));
            Assert.Equal(3, T.Sql("UPDATE outp_bill_items_temp SET units = 'u'"));
            Committed(session =>
            {
                Assert.Equal(1, BillRules(session).DeleteOutpOrderDescTemp(11, VD));
                Assert.Equal(2, BillRules(session).DeleteOutpBillItemsTemp(11, VD));
            });
            Assert.Equal(0, T.Sql("DELETE FROM outp_order_desc_temp"));
            Assert.Equal(1, T.Sql("DELETE FROM outp_bill_items_temp"));
            od.PatientId = null;
            Assert.Contains("clsOutpOrderDescTemp.PatientId", T.Fault(() => c.SaveOutpOrderDescTemp(od)));
        }
    }
}
