/*
 * Tests the outpatient services against the database, one area per test: medical records and
 * templates, registration and prices, doctor prescriptions with their temp tables, and the
 * diagnosis-and-treatment admin service. Each test first deletes rows from the tables it reads and
 * seeds the lookup rows it needs, so its results depend only on its own setup. Most calls are
 * checked by their integer result: 0 for success, 1 where a query finds nothing or an update
 * misses a row. Invalid input is expected to raise a fault whose text names the rejected field.
 * The DiagTreat theories run once for each of two service types, holding both to the same results,
 * and the small helpers build rows and typed lists that share visit keys.
 */
using System;
using System.Collections.Generic;
using DataDeal;
using DataDeal.IHDOutDocOperation;
using NHibernate;
using TALLEREN.DataModel;
using TALLEREN.IService;
using TALLEREN.Service;
using ModelMapping;
using Xunit;
using Item = TALLEREN.DataModel.IHDFollowupVisitPlanItem;

namespace TALLEREN.Tests
{
    /// <summary>
    /// Being in the xUnit "host" collection keeps this class from running in parallel with other
    /// classes of that collection, which matters because they all clear and reseed shared tables.
    /// </summary>
    [Collection("host")]
    public class OutpTests
    {
        [Fact]
        public void PatMedrec_saves_updates_reads_and_lists_records()
        {
            // Clearing every record means the list check below sees only the rows this test saves.
            T.Sql("DELETE FROM outp_medrec");
            IPatMedrecService c = T.Client<IPatMedrecService>(typeof(PatMedrecService));
            IHDOutpMedrec m = new IHDOutpMedrec();
            m.strPatientId = "P1";
            m.nOutpId = 2;
            m.strSymptom = "cough";
            m.dtVisitDate = new DateTime(2026, 3, 1);
            Assert.Equal(0, c.SavePatMedrec(m));
            m.strDiagName = "cold";
            // Saving the same patient and outpatient id again still returns 0, and the read below
            // shows the later diagnosis. So a repeated save updates the existing record instead of
            // failing on the duplicate key.
            Assert.Equal(0, c.SavePatMedrec(m));
            // A second record with a lower outpatient id lets the list check its ascending order.
            m.nOutpId = 1;
            m.strSymptom = "fever";
            Assert.Equal(0, c.SavePatMedrec(m));
            m.strDoctor = "d1";
            // The update changes the id-1 record in place, and the list below shows its new
            // doctor.
            Assert.Equal(0, c.UpdatePatMedrec(m));

            IHDOutpMedrec read = null;
            Assert.Equal(0, c.GetPatMedrec("P1", 2, ref read));
            Assert.Equal("cough", read.strSymptom);
            Assert.Equal("cold", read.strDiagName);
            IHDOutpMedrec none = null;
            // A missing record still returns 0 but leaves the ref argument null, unlike most
            // lookups here, which return 1 when nothing is found.
            Assert.Equal(0, c.GetPatMedrec("P1", 9, ref none));
            Assert.Null(none);

            IHDOutpMedrecList list = new IHDOutpMedrecList();
            Assert.Equal(0, c.GetPatMedrecList("P1", ref list));
            // Records are sorted by outpatient id, 1 before 2, whatever order they were saved in.
            Assert.Equal(new int?[] { 1, 2 }, list.ConvertAll(x => x.nOutpId));
            Assert.Equal("d1", list[0].strDoctor);
            // An empty patient id is refused for the list, and a null one is refused for a save,
            // each with the field named in the fault.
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
            // Templates are rows of the disease dictionary, told apart by department code and
            // disease name.
            Assert.Equal(0, c.SaveMedrecTemplet(d));
            d.strDisease = "asthma";
            // Changing only the disease name and saving again adds a second template instead of
            // overwriting the first.
            Assert.Equal(0, c.SaveMedrecTemplet(d));
            Assert.Equal(0, c.UpdateMedrecTemplet(d, "wheeze"));
            IHDDiseaseDictList list = new IHDDiseaseDictList();
            Assert.Equal(0, c.GetMedrecTemplets("0101", ref list));
            // Templates for a department are listed in disease-name order, so asthma comes before
            // flu.
            Assert.Equal(new[] { "asthma", "flu" }, list.ConvertAll(x => x.strDisease));
            // The delete uses the object's current disease name, so only the asthma row goes and
            // flu remains.
            Assert.Equal(0, c.DeleteMedrecTemplet(d));
            list = new IHDDiseaseDictList();
            Assert.Equal(0, c.GetMedrecTemplets("0101", ref list));
            Assert.Equal("flu", Assert.Single(list).strDisease);
            d.strDisease = null;
            // A template with no disease name is refused on delete.
            Assert.Contains("clsDiseaseDict.strDisease", T.Fault(() => c.DeleteMedrecTemplet(d)));
        }

        [Fact]
        public void ToRegister_card_insurance_visit_code_and_charge_type_by_name()
        {
            T.Sql("DELETE FROM pat_master_index; DELETE FROM insurance_accounts; DELETE FROM charge_type_dict");
            T.Sql("INSERT INTO pat_master_index (patient_id, name, card_status, rund_code) VALUES ('P1', 'Li', '1', 'R9')");
            // Account I1 has a null balance, checking that a missing balance does not break the
            // list call.
            T.Sql("INSERT INTO insurance_accounts (insurance_no, patient_id, insurance_type, account_balance) VALUES ('I2', 'P1', 'city', 20.5), ('I1', 'P1', 'army', NULL)");
            T.Sql("INSERT INTO charge_type_dict (charge_type_code, charge_type_name) VALUES (3, 'INS')");
            IToRegisterService c = T.Client<IToRegisterService>(typeof(ToRegisterService));
            string strStatus = null, strRun = null;
            // Card status and the other code both come from the one patient master row, through
            // two ref outputs.
            Assert.Equal(0, c.GetPatCardStatus("P1", ref strStatus, ref strRun));
            Assert.Equal(new[] { "1", "R9" }, new[] { strStatus, strRun });
            Assert.Contains("strPatCode", T.Fault(() => c.GetPatCardStatus("", ref strStatus, ref strRun)));
            IHDInsuranceAccountsList ins = new IHDInsuranceAccountsList();
            Assert.Equal(0, c.GetInsuranceInfoList("P1", ref ins));
            // Accounts are sorted by insurance number, so I1 comes first and the 20.5 balance
            // belongs to ins[1].
            Assert.Equal(new[] { "I1", "I2" }, ins.ConvertAll(x => x.InsuranceNo));
            Assert.Equal(20.5, ins[1].AccountBalance);
            int n1 = 0, n2 = 0;
            Assert.Equal(0, c.GetVisitCode(ref n1));
            Assert.Equal(0, c.GetVisitCode(ref n2));
            // Two calls in a row must give consecutive visit codes: if the first yields n, the
            // second yields n + 1, so each call takes a fresh number.
            Assert.Equal(n1 + 1, n2);
            int nType = 0;
            // The charge type is found by its name, INS, and its numeric code 3 is returned.
            Assert.Equal(0, c.GetChargeTypeByName("INS", ref nType));
            Assert.Equal(3, nType);
        }

        [Fact]
        public void ToRegister_registers_reads_back_saves_order_desc_and_charge_type()
        {
            T.Sql("DELETE FROM clinic_master; DELETE FROM pat_master_index; DELETE FROM outp_order_desc");
            T.Sql("INSERT INTO pat_master_index (patient_id, name, charge_type) VALUES ('P1', 'Li', 'INS')");
            IToRegisterService clsRegister = T.Client<IToRegisterService>(typeof(ToRegisterService));
            // VD.Date drops the time of day from the shared timestamp, and the same value is used
            // as the key in the lookups below.
            IHDClinicMaster clsClinicMaster = new IHDClinicMaster { dtVisitDate = VD.Date, nVisitNO = 11, strPatientID = "P1", strName = "Li", strVisitDept = "0101", strChargeType = "INS" };
            Assert.Equal(0, clsRegister.InsertRegister(clsClinicMaster));
            IHDClinicMasterList clsList = new IHDClinicMasterList();
            // The clinic list is filtered by department, and the visit just registered is the only
            // row in 0101.
            Assert.Equal(0, clsRegister.GetClinicMasterInfoList("0101", ref clsList));
            Assert.Equal(11, Assert.Single(clsList).nVisitNO);
            IHDPatAndClinicMaster clsPatAndClinic = null;
            // The state lookup is keyed on visit date and number. A null patient-index argument is
            // accepted, and the patient id and charge type come back filled in.
            Assert.Equal(0, clsRegister.GetClinicMasterState(new IHDClinicMaster { dtVisitDate = VD.Date, nVisitNO = 11 }, null, ref clsPatAndClinic));
            Assert.Equal(new[] { "P1", "INS" }, new[] { clsPatAndClinic.strPatientID, clsPatAndClinic.strChargeType });
            clsClinicMaster.nVisitNO = null;
            // Registering without a visit number is refused, with the fault naming the field.
            Assert.Contains("clsClinicMaster.nVisitNO", T.Fault(() => clsRegister.InsertRegister(clsClinicMaster)));

            Assert.Equal(0, clsRegister.SaveOrderDesc(new IHDTBDOutpOrderDesc { dtVisitDate = VD.Date, nVisitNO = 11, strPatientID = "P1", strOrderedByDoctor = "d1" }));
            IHDTBDOutpOrderDesc clsOrderDesc = null;
            // An order description saved through the registration service is read back through the
            // prescription service, so both work on the same rows.
            Assert.Equal(0, T.Client<IOutDocPrescService>(typeof(OutDocPrescService)).GetOutpOrderDesc(VD.Date, 11, ref clsOrderDesc));
            Assert.Equal("d1", clsOrderDesc.strOrderedByDoctor);

            IHDPatBasicInfo clsPat = new IHDPatBasicInfo();
            Assert.Equal(0, clsRegister.GetChargeTypeInfo("P1", ref clsPat));
            Assert.Equal("INS", clsPat.strChargeType);
            IHDPatBasicInfo clsNone = new IHDPatBasicInfo { strName = "kept" };
            // For an unknown patient the call returns 1 and leaves the passed object untouched, so
            // its preset name survives.
            Assert.Equal(1, clsRegister.GetChargeTypeInfo("P9", ref clsNone));
            Assert.Equal("kept", clsNone.strName);
        }

        [Fact]
        public void ToRegister_prepay_counts_todays_bills_saved_through_OutPresc()
        {
            T.Sql("DELETE FROM outp_prepay_rcpt; DELETE FROM outp_doctor_presc_master; DELETE FROM outp_order_desc; DELETE FROM outp_bill_items; DELETE FROM outp_doctor_order_items");
            // P1 has two prepayments, 100 and 50.5, which total 150.5. P2's payment must not be
            // counted for P1.
            T.Sql("INSERT INTO outp_prepay_rcpt (patient_id, amount) VALUES ('P1', 100), ('P1', 50.5), ('P2', 7)");
            IOutPrescService clsPresc = T.Client<IOutPrescService>(typeof(OutPrescService));
            // The same 12-unit bill is saved for today and for an older date, and only today's
            // bill should count toward the charge total.
            foreach (DateTime dtVisit in new[] { DateTime.Today, new DateTime(2020, 1, 1) })
            {
                Assert.Equal(0, clsPresc.SaveOutpPrescEnoughAmount(new IHDOutpDoctorPrescMaster { PatientID = "P1", VisitDate = dtVisit, VisitNO = 21, OutpID = 1 },
                    new IHDTBDOutpOrderDesc { dtVisitDate = dtVisit, nVisitNO = 21, strPatientID = "P1" },
                    new IHDTBDOutpBillItems { dtVisitDate = dtVisit, nVisitNO = 21, nItemNO = 1, strItemCode = "A01", dCharge = 12 },
                    new IHDOutpDoctorOrderItems { dtVisitDate = dtVisit, nVisitNO = 21, OrderNO = 1, nItemNO = 1, strPhamCode = "A01" }));
            }
            IToRegisterService clsRegister = T.Client<IToRegisterService>(typeof(ToRegisterService));
            double dPay = -1, dCharge = -1;
            // The call returns P1's prepayment total, 150.5, and the sum of today's bill charges,
            // 12; the bill on the older date is left out.
            Assert.Equal(0, clsRegister.GetPrePay("P1", ref dPay, ref dCharge));
            Assert.Equal(new[] { 150.5, 12 }, new[] { dPay, dCharge });
            dPay = -1;
            dCharge = -1;
            // A patient with no rows gets 0 for both outputs, which overwrite the -1 presets
            // instead of leaving them as they were.
            Assert.Equal(0, clsRegister.GetPrePay("P3", ref dPay, ref dCharge));
            Assert.Equal(new double[] { 0, 0 }, new[] { dPay, dCharge });
        }

        [Fact]
        public void ToRegister_prices_extra_charge_register_info_and_clinic_types()
        {
            T.Sql("DELETE FROM clinic_type_dict; DELETE FROM outp_regist_price; DELETE FROM reform_price");
            // EXP has serial 2, the add-fee flag and storage type S1. GEN has serial 1 and leaves
            // both of those null.
            T.Sql("INSERT INTO clinic_type_dict (clinic_type, serial_no, price, clinic_price, reg_class, reg_code, reg_item_name, reg_unit, addfee_flag, storage_type)"
                + " VALUES ('EXP', 2, 10, 30, 'A', 'R1', 'REG', 'T', '1', 'S1'), ('GEN', 1, 1, 5, 'A', 'R0', 'REG', 'T', NULL, NULL)");
            // SELF has two registration prices: one with no department at 8 and one for department
            // 0101 at 18.
            T.Sql("INSERT INTO outp_regist_price (charge_type, dept_code, price) VALUES ('SELF', NULL, 8), ('SELF', '0101', 18)");
            T.Sql("INSERT INTO reform_price (clinic_code, charge_type, clinic_price, charge_price) VALUES ('C1', 'SELF', 6, 4)");
            IToRegisterService c = T.Client<IToRegisterService>(typeof(ToRegisterService));
            double d = 0, d2 = 0;
            // The result is 30 from the clinic_price column, not 10 from price.
            Assert.Equal(0, c.GetIndagationPrice("EXP", ref d));
            Assert.Equal(30, d);
            // Without a department argument, the row with no department is used, giving 8.
            Assert.Equal(0, c.GetOutpatientPrice("SELF", ref d));
            Assert.Equal(8, d);
            // With department 0101 the department row is used, giving 18. A null department is
            // refused.
            Assert.Equal(0, c.GetSpecialDepthPrice("0101", "SELF", ref d));
            Assert.Equal(18, d);
            Assert.Contains("strDeptCode", T.Fault(() => c.GetSpecialDepthPrice(null, "SELF", ref d)));
            Assert.Equal(0, c.GetArmyHealthCareReformPrice("C1", "SELF", ref d, ref d2));
            // Both reform prices come back together: the clinic price 6 and the charge price 4.
            Assert.Equal(new[] { 6.0, 4 }, new[] { d, d2 });
            char ch = 'x';
            // A set add-fee flag comes back as the character '1'.
            Assert.Equal(0, c.GetExtraCharge("EXP", ref ch));
            Assert.Equal('1', ch);
            ch = 'x';
            // With a null flag the call still returns 0 but leaves ch at its preset 'x'.
            Assert.Equal(0, c.GetExtraCharge("GEN", ref ch));
            Assert.Equal('x', ch);
            IHDRegisterInfo reg = null;
            Assert.Equal(0, c.GetRegisterInfo("EXP", ref reg));
            Assert.Equal("R1", reg.strRegCode);
            IHDTBClinicTypeDict t = null;
            Assert.Equal(0, c.GetClinicPriceInfo("EXP", ref t));
            Assert.Equal("S1", t.strStorageType);
            Assert.Contains("strClinicType", T.Fault(() => c.GetClinicPriceInfo("", ref t)));
            IHDTBClinicTypeDictList list = new IHDTBClinicTypeDictList();
            Assert.Equal(0, c.GetClinicTypeDict(ref list));
            // Clinic types are listed by serial number, so GEN (1) comes before EXP (2) even
            // though EXP was inserted first.
            Assert.Equal(new[] { "GEN", "EXP" }, list.ConvertAll(x => x.strClinicType));
        }

        [Fact]
        public void ToRegister_visits_first_visit_max_code_state_and_lists()
        {
            T.Sql("DELETE FROM clinic_master; DELETE FROM pat_master_index");
            T.Sql("INSERT INTO pat_master_index (patient_id, name, name_phonetic, inp_no, birth_place) VALUES ('P1', 'Li', 'LI', 'Z1', 'BJ')");
            // P1 has two visits in department 0101 with outpatient ids 1 and 3. P2 has one visit
            // in department 0202.
            T.Sql("INSERT INTO clinic_master (visit_date, visit_no, patient_id, name, name_phonetic, outp_id, visit_dept, registeration_status, age)"
                + " VALUES ('2026-03-01', 1, 'P1', 'Li', 'L', 1, '0101', 0, 30), ('2026-03-02', 5, 'P1', 'Li', 'L', 3, '0101', 0, 30), ('2026-03-02', 6, 'P2', 'Wu', 'W', 1, '0202', 0, 9)");
            IToRegisterService c = T.Client<IToRegisterService>(typeof(ToRegisterService));
            int n = -1;
            Assert.Equal(0, c.IsFirstSeeDoctor("P1", ref n));
            // The result is a visit count, not a yes/no flag: P1's two visits give 2, and an
            // unknown patient gives 0.
            Assert.Equal(2, n);
            Assert.Equal(0, c.IsFirstSeeDoctor("P9", ref n));
            Assert.Equal(0, n);
            Assert.Equal(0, c.GetMaxOutPatientCode("P1", ref n));
            // The highest outpatient id among P1's visits is 3.
            Assert.Equal(3, n);

            IHDClinicMaster m = new IHDClinicMaster();
            m.dtVisitDate = new DateTime(2026, 3, 2);
            m.nVisitNO = 5;
            m.nRegisterationStatus = 2;
            // The state update is keyed on visit date and number. It writes the new status and
            // stores the doctor passed as the first argument.
            Assert.Equal(0, c.UpdateClinicMasterState("d7", m));
            IHDClinicMasterList list = new IHDClinicMasterList();
            Assert.Equal(0, c.GetClinicMasterInfoList("0101", ref list));
            // Only department 0101 visits are listed, in visit-number order, and visit 5 now shows
            // the doctor and status just written.
            Assert.Equal(new int?[] { 1, 5 }, list.ConvertAll(x => x.nVisitNO));
            Assert.Equal("d7", list[1].strDoctor);
            Assert.Equal(2, list[1].nRegisterationStatus);
            m.nVisitNO = null;
            // An update without a visit number is refused.
            Assert.Contains("clsClinicMaster.nVisitNO", T.Fault(() => c.UpdateClinicMasterState("d7", m)));

            IHDClinicMaster q = new IHDClinicMaster();
            q.dtVisitDate = new DateTime(2026, 3, 1);
            q.nVisitNO = 1;
            IHDPatAndClinicMaster pc = null;
            // The result combines the clinic visit with P1's patient index. The phonetic name LI
            // and the inpatient number come from the patient index rather than the visit row's L,
            // and the age 30 comes from the visit.
            Assert.Equal(0, c.GetClinicMasterState(q, new IHDPatMasterIndex(), ref pc));
            Assert.Equal("P1", pc.strPatientID);
            Assert.Equal("LI", pc.strPatNamePhonetic);
            Assert.Equal("Z1", pc.strInpuNO);
            Assert.Equal(30, pc.nAge);
            // A null clinic master argument is refused, with a fault naming it.
            Assert.Contains("clsClinicMaster", T.Fault(() => c.GetClinicMasterState(null, null, ref pc)));
        }

        /// <summary>
        /// Shared visit timestamp with a nonzero time of day. Rows and calls below use it so their
        /// visit keys match, and VD.Date is passed where a call works on the day alone.
        /// </summary>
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
            // The little-amount save writes the prescription master, the temp order description,
            // the temp bill item and the order item in one call.
            Assert.Equal(0, c.SaveOutpPrescLittleAmount(m, dt, bt, oi));
            m.VisitNO = 8;
            oi.nVisitNO = 8;
            oi.strPhamCode = "B02";
            IHDTBDOutpOrderDesc od = new IHDTBDOutpOrderDesc { dtVisitDate = VD, nVisitNO = 8, strPatientID = "P1", strRcptNo = "R1" };
            IHDTBDOutpBillItems bi = new IHDTBDOutpBillItems { dtVisitDate = VD, nVisitNO = 8, nItemNO = 1, strItemCode = "B02", dCharge = 4 };
            // The enough-amount save writes the permanent order description and bill item instead
            // of the temp ones. The updates below expect exactly one matching row in each table.
            Assert.Equal(0, c.SaveOutpPrescEnoughAmount(m, od, bi, oi));
            Assert.Equal(1, T.Sql("UPDATE outp_order_desc SET w_flag = 'x' WHERE rcpt_no = 'R1' AND visit_no = 8"));
            Assert.Equal(1, T.Sql("UPDATE outp_bill_items SET units = 'x' WHERE item_code = 'B02' AND charges = 4"));

            bi.strItemCode = null;
            m.VisitNO = 9;
            // A bill item with no code is refused. The next check expects no master row for visit
            // 9 to remain, so the failed save leaves no master behind.
            Assert.Contains("clsOutpBillItems.strItemCode", T.Fault(() => c.SaveOutpPrescEnoughAmount(m, od, bi, oi)));
            Assert.Equal(0, T.Sql("DELETE FROM outp_doctor_presc_master WHERE visit_no = 9"));
            m.PatientID = null;
            // A master without a patient id is refused by the little-amount save as well.
            Assert.Contains("clsOutpDoctorPrescMaster.PatientID", T.Fault(() => c.SaveOutpPrescLittleAmount(m, dt, bt, oi)));

            IHDOutpDoctorOrderItemsList items = new IHDOutpDoctorOrderItemsList();
            // With null code and spec, every order item for P1 is listed, sorted by drug code.
            Assert.Equal(0, c.GetOutBillItemsList("P1", null, null, ref items));
            Assert.Equal(new[] { "A01", "B02" }, items.ConvertAll(x => x.strPhamCode));
            items = new IHDOutpDoctorOrderItemsList();
            // Code plus spec narrows the list to one item, and a spec that matches nothing returns
            // 1.
            Assert.Equal(0, c.GetOutBillItemsList("P1", "A01", "10mg", ref items));
            Assert.Single(items);
            Assert.Equal(1, c.GetOutBillItemsList("P1", "A01", "20mg", ref items));

            IHDTBDOutpDoctorPrescMasterList masters = new IHDTBDOutpDoctorPrescMasterList();
            // Masters whose visits fall in the day range are listed by visit number and carry the
            // prescriber.
            Assert.Equal(0, c.GetOrderListByDay("P1", VD.Date, VD.Date.AddDays(1), ref masters));
            Assert.Equal(new[] { 7, 8 }, masters.ConvertAll(x => x.nVisitNo));
            Assert.Equal("d1", masters[0].strPrescriber);

            // Each delete removes only visit 7 from its table. The final clear then expects 2 in
            // total: the visit-8 master and the visit-8 order item.
            Assert.Equal(0, c.DelOutpDoctorPrescMaster(VD, 7));
            Assert.Equal(0, c.DelOutpOrderDescTemp(VD, 7));
            Assert.Equal(0, c.DelOutpBillItemsTemp(VD, 7));
            Assert.Equal(0, c.DelOutpDoctorOrderItems(VD, 7));
            Assert.Equal(2, T.Sql("DELETE FROM outp_doctor_presc_master; DELETE FROM outp_order_desc_temp; DELETE FROM outp_bill_items_temp; DELETE FROM outp_doctor_order_items"));
        }

        [Fact]
        public void OutPresc_dictionary_lookups()
        {
            T.Sql("DELETE FROM drug_constrained_level; DELETE FROM charge_type_dict; DELETE FROM drug_storage_dept; DELETE FROM drug_stock; DELETE FROM special_disease_item;"
                + " DELETE FROM charge_price_schedule; DELETE FROM drug_name_dict");
            T.Sql("INSERT INTO drug_constrained_level (charge_type, item_code, item_spec, constrained_level) VALUES ('SELF', 'A01', '10mg', 2)");
            T.Sql("INSERT INTO charge_type_dict (charge_type_code, charge_type_name, storage_type) VALUES (1, 'SELF', 'WY')");
            T.Sql("INSERT INTO drug_storage_dept (storage_code, storage_name, storage_type, limit_day) VALUES ('S2', 'WEST', 'WY', 7), ('S3', 'HERB', 'ZY', 3)");
            T.Sql("INSERT INTO drug_stock (storage, drug_code, drug_spec, units, quantity, supply_indicator) VALUES ('S2', 'A01', '10mg', 'TAB', 100, 1), ('S3', 'A01', '5mg', 'TAB', 50, 1)");
            T.Sql("INSERT INTO special_disease_item (item_code, item_spec, units, sm) VALUES ('A01', '10mg', 'TAB', 'CHRONIC')");
            T.Sql("INSERT INTO charge_price_schedule (charge_type, price_coeff_numerator, price_coeff_denominator, charge_special_indicator) VALUES ('SELF', 1, 1, 0)");
            T.Sql("INSERT INTO drug_name_dict (drug_code, drug_name, std_indicator, input_code, item_class, user_flag) VALUES ('A01', 'AMX', 1, 'AMXL', 'A', '1'), ('A02', 'AZM', 1, 'AQMS', 'A', '0')");
            IOutPrescService c = T.Client<IOutPrescService>(typeof(OutPrescService));
            int n = -1;
            // With a null spec the level is found from charge type and code alone. A charge type
            // with no row returns 1 and leaves n at -1.
            Assert.Equal(0, c.GetOutBillItemsLevel("SELF", "A01", null, ref n));
            Assert.Equal(2, n);
            n = -1;
            Assert.Equal(1, c.GetOutBillItemsLevel("INS", "A01", "10mg", ref n));
            Assert.Equal(-1, n);
            Assert.Contains("strItemCode", T.Fault(() => c.GetOutBillItemsLevel("SELF", "", null, ref n)));
            string strType = null, strCode = null, strName = null;
            // SELF maps to storage type WY, and WY in turn maps to storage S2, since S3 is of type
            // ZY.
            Assert.Equal(0, c.GetStorageTypeByChargeType("SELF", ref strType));
            Assert.Equal("WY", strType);
            Assert.Equal(0, c.GetStorageInfoBystorageType("WY", ref strCode, ref strName));
            Assert.Equal(new[] { "S2", "WEST" }, new[] { strCode, strName });
            Assert.Equal(0, c.GetLimitDayByStorgeCode("S3", ref strName, ref n));
            Assert.Equal(3, n);
            DrugStock stock = null;
            // Stock can be found by storage type, where ZY selects S3 and its 5mg row, or by
            // storage code, where S2 gives quantity 100. A null drug code is refused.
            Assert.Equal(0, c.GetDrugStandard(1, "ZY", null, "A01", ref stock));
            Assert.Equal("5mg", stock.DrugSpec);
            Assert.Equal(0, c.GetDrugStandard(1, null, "S2", "A01", ref stock));
            Assert.Equal(100, stock.Quantity);
            Assert.Contains("strDrugCode", T.Fault(() => c.GetDrugStandard(1, null, "S2", null, ref stock)));
            string strSm = null;
            // The special-disease tag is found by code and spec, with the third argument left
            // null.
            Assert.Equal(0, c.GetSpecialDiseaseEntity("A01", "10mg", null, ref strSm));
            Assert.Equal("CHRONIC", strSm);
            ChargePriceSchedule sched = null;
            Assert.Equal(0, c.GetChargePriceSchedule("SELF", ref sched));
            Assert.Equal(1, sched.PriceCoeffDenominator);
            DrugNameDict drug = null;
            // With the '0' flag the lookup returns A02, whose user_flag is '0'. With '1', a charge
            // type and code A01, it returns A01.
            Assert.Equal(0, c.GetOutpOrderDict("A", '0', null, null, 'A', ref drug));
            Assert.Equal("A02", drug.DrugCode);
            Assert.Equal(0, c.GetOutpOrderDict(null, '1', "SELF", "A01", 'A', ref drug));
            Assert.Equal("AMX", drug.DrugName);
        }

        /// <summary>
        /// Builds a bill row at VD performed by PH; only the visit, item number, code and charge
        /// vary.
        /// </summary>
        private static IHDTBDOutpBillItems Bill(int nVisitNo, int nItemNo, string strCode, double dCharge)
        {
            return new IHDTBDOutpBillItems { dtVisitDate = VD, nVisitNO = nVisitNo, nItemNO = nItemNo, strItemCode = strCode, dCharge = dCharge, strPerformedBy = "PH" };
        }

        [Fact]
        public void OutDocPresc_bill_items_insert_update_read_delete_and_prices()
        {
            T.Sql("DELETE FROM outp_bill_items; DELETE FROM outp_order_desc; DELETE FROM outp_doctor_presc_master; DELETE FROM price_list");
            T.Sql("INSERT INTO outp_order_desc (visit_date, visit_no, patient_id, outp_id) VALUES (@p0, 7, 'P1', 2), (@p0, 8, 'P1', 3)", VD);
            // P1 has two prescription masters under outpatient id 2: visit 7 at VD and visit 9 an
            // hour later.
            T.Sql("INSERT INTO outp_doctor_presc_master (patient_id, outp_id, visit_date, visit_no, charge_flag) VALUES ('P1', 2, @p0, 7, 0), ('P1', 2, @p1, 9, 0)", VD, VD.AddHours(1));
            // X1 has two price rows: spec 1 at 5 with no stop date, and spec 2 at 9 with a stop
            // date.
            T.Sql("INSERT INTO price_list (item_class, item_code, item_spec, units, price, start_date, stop_date, performed_by, class_on_outp_rcpt) VALUES"
                + " ('A', 'X1', '1', 'T', 5, '2020-01-01', NULL, 'LAB', 'C'), ('A', 'X1', '2', 'T', 9, '2020-01-01', '2021-01-01', NULL, NULL)");
            IOutDocPrescService c = T.Client<IOutDocPrescService>(typeof(OutDocPrescService));
            // Visits 7 and 8 are linked to P1 through order descriptions with outpatient ids 2 and
            // 3, so the lookups by id 2 below see only visit 7's bills.
            Assert.Equal(0, c.InsertOutpBillItemList(L<IHDTBDOutpBillItemsList, IHDTBDOutpBillItems>(Bill(7, 1, "X1", 5), Bill(7, 2, "X2", 6), Bill(8, 1, "X3", 7))));
            // Item 2 of visit 7 is found by visit and item number, and its charge changes from 6
            // to 60.
            Assert.Equal(0, c.UpdateOutpBillItem(Bill(7, 2, "X2", 60)));
            IHDTBDOutpBillItemsList read = new IHDTBDOutpBillItemsList();
            Assert.Equal(0, c.GetOutpBillItems(VD, 7, ref read));
            Assert.Equal(new double?[] { 5, 60 }, read.ConvertAll(x => x.dCharge));
            read = new IHDTBDOutpBillItemsList();
            // Looking up patient P1 with outpatient id 2 resolves to visit 7, giving its two items
            // and none from visit 8.
            Assert.Equal(0, c.GetOutpBillItemsByPatId("P1", 2, ref read));
            Assert.Equal(2, read.Count);
            Assert.Contains("strPatientID", T.Fault(() => c.GetOutpBillItemsByPatId(null, 2, ref read)));
            int n = -1;
            // The highest item number among those two items is 2.
            Assert.Equal(0, c.GetMaxItemCode("P1", 2, ref n));
            Assert.Equal(2, n);

            int nVisitNo = 0;
            DateTime dt = DateTime.MinValue;
            // With a null performer the later master wins, giving visit 9.
            Assert.Equal(0, c.GetClinicIndexAndTime("P1", 2, 0, null, ref nVisitNo, ref dt));
            Assert.Equal(9, nVisitNo);
            // With performer PH the result is visit 7, the one that has PH bills, and its date
            // comes back as VD.
            Assert.Equal(0, c.GetClinicIndexAndTime("P1", 2, 0, "PH", ref nVisitNo, ref dt));
            Assert.Equal(7, nVisitNo);
            Assert.Equal(VD, dt);

            IHDTBDOutpPriceInfoList prices = new IHDTBDOutpPriceInfoList();
            // Only the price row without a stop date is returned, at 5, and its receipt class C
            // arrives as a char.
            Assert.Equal(0, c.GetItemCosts("X1", 'A', ref prices));
            Assert.Equal(5, Assert.Single(prices).dPrice);
            Assert.Equal('C', prices[0].chClassOnOutpRcpt);

            // Removes item 1 from the outpatient-id-2 bills, leaving one.
            Assert.Equal(0, c.DeleteLocalValuation(2, "P1", 1));
            read = new IHDTBDOutpBillItemsList();
            Assert.Equal(0, c.GetOutpBillItemsByPatId("P1", 2, ref read));
            Assert.Single(read);
            // The remaining visit-7 bill and item 1 of visit 8 are deleted next, so the table is
            // expected to be empty.
            Assert.Equal(0, c.DeleteOutpBillItems(7, VD));
            Assert.Equal(0, c.DeleteOutpBillItem(VD, 8, 1));
            Assert.Equal(0, T.Sql("DELETE FROM outp_bill_items"));
        }

        [Fact]
        public void OutDocPresc_order_desc_storage_presc_items_and_assistant()
        {
            T.Sql("DELETE FROM outp_order_desc; DELETE FROM drug_storage_dept; DELETE FROM charge_type_dict; DELETE FROM outp_doctor_presc_items; DELETE FROM outp_doctor_assistant");
            T.Sql("INSERT INTO charge_type_dict (charge_type_code, charge_type_name, storage_type) VALUES (1, 'SELF', 'WY')");
            T.Sql("INSERT INTO drug_storage_dept (storage_code, storage_name, storage_type, limit_day) VALUES ('S2', 'WEST', 'WY', 7), ('S1', 'ER', 'WY', 1), ('S3', 'HERB', 'ZY', 3)");
            IOutDocPrescService c = T.Client<IOutDocPrescService>(typeof(OutDocPrescService));
            IHDTBDOutpOrderDesc od = new IHDTBDOutpOrderDesc { dtVisitDate = new DateTime(2000, 1, 1), nVisitNO = 31, strPatientID = "P1", strOrderedByDoctor = "d1" };
            // The insert replaces the supplied visit date with the current time and writes it back
            // through the ref argument, as the next check shows.
            Assert.Equal(0, c.InsertOutpOrderDesc(ref od));
            Assert.True((DateTime.Now - od.dtVisitDate).Duration() < TimeSpan.FromHours(1));
            IHDTBDOutpOrderDesc read = null;
            Assert.Equal(0, c.GetOutpOrderDesc(od.dtVisitDate, 31, ref read));
            Assert.Equal("d1", read.strOrderedByDoctor);
            // A visit number with no row returns 1.
            Assert.Equal(1, c.GetOutpOrderDesc(od.dtVisitDate, 32, ref read));
            od.strPatientID = null;
            Assert.Contains("clsOutpOrderDesc.strPatientID", T.Fault(() => c.InsertOutpOrderDesc(ref od)));

            IHDTBDOutpOrderDescList orders = L<IHDTBDOutpOrderDescList, IHDTBDOutpOrderDesc>(new IHDTBDOutpOrderDesc { dtVisitDate = VD, nVisitNO = 41, strPatientID = "P2" },
                new IHDTBDOutpOrderDesc { dtVisitDate = VD, nVisitNO = 42, strPatientID = "P2" });
            // Both order descriptions are saved in one call. DeleteOrderInfo then removes visit 41
            // only, and visit 42 stays.
            Assert.Equal(0, c.SaveClinicOrderInfo(orders));
            Assert.Equal(0, c.GetOutpOrderDesc(VD, 41, ref read));
            Assert.Equal(0, c.DeleteOrderInfo(41, VD));
            Assert.Equal(1, c.GetOutpOrderDesc(VD, 41, ref read));
            Assert.Equal(0, c.GetOutpOrderDesc(VD, 42, ref read));
            orders[0].strPatientID = "";
            // An empty patient id in the list's first element makes the whole save fail.
            Assert.Contains("clsClinicOrder.strPatientID", T.Fault(() => c.SaveClinicOrderInfo(orders)));

            IHDOutpPrescStorageList storages = new IHDOutpPrescStorageList();
            // SELF maps to storage type WY, which lists S1 and S2 sorted by code and leaves out
            // S3, whose type is ZY. An unknown charge type returns 1.
            Assert.Equal(0, c.SearchOutpPrescStorage("SELF", ref storages));
            Assert.Equal(new[] { "S1", "S2" }, storages.ConvertAll(x => x.strStorageCode));
            Assert.Equal(1, c.SearchOutpPrescStorage("INS", ref storages));

            Assert.Equal(0, c.InsertOutpDoctorPrescItemsList(L<IHDTBDOutpDoctorPrescItemsList, IHDTBDOutpDoctorPrescItems>(
                new IHDTBDOutpDoctorPrescItems { dtVisitDate = VD, nVisitNO = 5, nItemNO = 2, strPhamCode = "B", nAmount = 2 },
                new IHDTBDOutpDoctorPrescItems { dtVisitDate = VD, nVisitNO = 5, nItemNO = 1, strPhamCode = "A" })));
            IHDTBDOutpDoctorPrescItemsList pi = new IHDTBDOutpDoctorPrescItemsList();
            Assert.Equal(0, c.GetOutpDoctorPrescItemsList(VD, 5, ref pi));
            // Items are read back in item-number order, so A with a null amount comes before B
            // with 2.
            Assert.Equal(new double?[] { null, 2 }, pi.ConvertAll(x => x.nAmount));

            OutpDoctorAssistant a = new OutpDoctorAssistant { VisitDate = VD, VisitNo = 5, PatientId = "P1", Doctor = "d1", Assistant = "a1" };
            Assert.Equal(0, c.SaveOutpDoctorAssistant(a));
            // After the save, exactly one assistant row is expected for this visit.
            Assert.Equal(1, T.Sql("DELETE FROM outp_doctor_assistant WHERE assistant = 'a1' AND visit_no = 5 AND visit_date = @p0", VD));
        }

        [Fact]
        public void OutDocPresc_temps_save_read_and_delete()
        {
            T.Sql("DELETE FROM outp_order_desc_temp; DELETE FROM outp_bill_items_temp");
            IOutDocPrescService c = T.Client<IOutDocPrescService>(typeof(OutDocPrescService));
            OutpOrderDesc od = new OutpOrderDesc { PatientId = "P1", OutpId = 4, VisitDate = VD, VisitNo = 11 };
            IHDTBDOutpBillItemsList items = L<IHDTBDOutpBillItemsList, IHDTBDOutpBillItems>(Bill(11, 2, "Y2", 2), Bill(11, 1, "Y1", 1), Bill(12, 1, "Y3", 3));
            Assert.Equal(0, c.SaveOutpOrderDescTemp(od));
            Assert.Equal(0, c.SaveOutpBillItemsTemp(items));
            IHDTBDOutpBillItemsList read = new IHDTBDOutpBillItemsList();
            // The temp bills for P1 and outpatient id 4 are found through the temp order
            // description of visit 11. Visit 12's item is therefore left out, and the rest are
            // sorted by item number.
            Assert.Equal(0, c.GetOutBillItemsTemp("P1", 4, ref read));
            Assert.Equal(new[] { "Y1", "Y2" }, read.ConvertAll(x => x.strItemCode));
            Assert.Equal(0, c.DeleteOutpOrderDescTemp(11, VD));
            // Deleting visit 11 from both temp tables leaves only the visit-12 bill, so the checks
            // that follow expect 0 order rows and 1 bill row.
            Assert.Equal(0, c.DeleteOutpBillItemsTemp(11, VD));
            Assert.Equal(0, T.Sql("DELETE FROM outp_order_desc_temp"));
            Assert.Equal(1, T.Sql("DELETE FROM outp_bill_items_temp"));
            od.PatientId = null;
            // A temp order description without a patient id is refused.
            Assert.Contains("clsOutpOrderDescTemp.PatientId", T.Fault(() => c.SaveOutpOrderDescTemp(od)));
        }

        /// <summary>
        /// Prescription row for visit 3 at VD. Update and delete match rows on the serial and item
        /// numbers.
        /// </summary>
        private static IHDOutpPresc Presc(string strSerial, int? nItem, string strDrug)
        {
            return new IHDOutpPresc { dtVisitDate = VD, nVisitNO = 3, strSerialNO = strSerial, nItemNO = nItem, strDrugCode = strDrug, eChargeItemClass = IHDEnumChargeItemClass.MEDICAL };
        }

        /// <summary>
        /// Treatment row for visit 3 at VD, keyed the same way by serial and item numbers.
        /// </summary>
        private static IHDOutpTreat Treat(string strSerial, int? nItem, string strCode)
        {
            return new IHDOutpTreat { dtVisitDate = VD, nVisitNO = 3, strSerialNO = strSerial, nItemNO = nItem, strItemCode = strCode, eClinicItemClass = IHDEnumClinicItemClass.TREATMENT };
        }

        /// <summary>
        /// Creates the requested list subclass through its parameterless constructor and adds the
        /// items in the order given.
        /// </summary>
        private static T L<T, TItem>(params TItem[] items) where T : List<TItem>, new()
        {
            T list = new T();
            list.AddRange(items);
            return list;
        }

        private static IHDOutpPrescList PL(params IHDOutpPresc[] a)
        {
            return L<IHDOutpPrescList, IHDOutpPresc>(a);
        }

        private static IHDOutpTreatList TL(params IHDOutpTreat[] a)
        {
            return L<IHDOutpTreatList, IHDOutpTreat>(a);
        }

        /// <summary>
        /// Runs the same checks against both service types, which are expected to give identical
        /// results.
        /// </summary>
        [Theory]
        [InlineData(typeof(DiagTreatAdminServer))]
        [InlineData(typeof(DiagTreatAdminService))]
        public void DiagTreat_clinic_records_and_outpatient_mrs(Type tService)
        {
            T.Sql("DELETE FROM clinic_master; DELETE FROM outp_mr");
            // P1 has a 0101 visit at VD and a 0202 visit a day later. P2's 0101 visit at VD has a
            // returned date.
            T.Sql("INSERT INTO clinic_master (visit_date, visit_no, patient_id, name, visit_dept, doctor, returned_date) VALUES"
                + " (@p0, 1, 'P1', 'Li', '0101', 'd1', NULL), (@p0, 2, 'P2', 'Wu', '0101', 'd1', @p0), (@p1, 3, 'P1', 'Li', '0202', 'd2', NULL)", VD, VD.AddDays(1));
            IDiagTreatAdminService c = T.Client<IDiagTreatAdminService>(tService);
            IHDClinicRecList recs = new IHDClinicRecList();
            // Filtering by day and department while excluding returned visits leaves only P1's
            // visit.
            Assert.Equal(0, c.GetClinicRecords(new IHDClinicRecQry { dtVisitDate = VD.Date, strVisitDept = "0101", bSearchReturned = false }, ref recs));
            Assert.Equal("P1", Assert.Single(recs).strPatientID);
            recs = new IHDClinicRecList();
            // Filtering by doctor d1 with returned visits included gives both 0101 visits.
            Assert.Equal(0, c.GetClinicRecords(new IHDClinicRecQry { strDoctor = "d1", bSearchReturned = true }, ref recs));
            Assert.Equal(2, recs.Count);
            // A patient with no visits returns 1.
            Assert.Equal(1, c.GetClinicRecords(new IHDClinicRecQry { strPatientID = "P9" }, ref recs));

            IHDOutpMR mr = new IHDOutpMR { strPatientID = "P1", dtVisitDate = VD, nVisitNO = 1, nOrdinal = 2, strDiagDesc = "flu", strDoctor = "d1" };
            Assert.Equal(0, c.InsertOutpMRs(L<IHDOutpMRList, IHDOutpMR>(mr, new IHDOutpMR { strPatientID = "P1", dtVisitDate = VD, nVisitNO = 1, nOrdinal = 1 })));
            IHDOutpMRList mrs = new IHDOutpMRList();
            Assert.Equal(0, c.GetOutpMRs(new IHDOutpMRQry { strPatientID = "P1", nVisitNO = 1 }, ref mrs));
            // Records inserted with ordinals 2 then 1 are read back sorted by ordinal, 1 then 2.
            Assert.Equal(new int?[] { 1, 2 }, mrs.ConvertAll(x => x.nOrdinal));
            Assert.Equal("flu", mrs[1].strDiagDesc);
            Assert.Equal(1, c.GetOutpMRs(new IHDOutpMRQry { strDoctor = "d9" }, ref mrs));
            // One record missing its visit number makes the whole insert fail, and the table is
            // then expected to hold just the two earlier rows.
            Assert.Contains("clsOutpMR.nVisitNO", T.Fault(() => c.InsertOutpMRs(L<IHDOutpMRList, IHDOutpMR>(mr, new IHDOutpMR { strPatientID = "P1", dtVisitDate = VD }))));
            Assert.Equal(2, T.Sql("DELETE FROM outp_mr"));
        }

        [Theory]
        [InlineData(typeof(DiagTreatAdminServer))]
        [InlineData(typeof(DiagTreatAdminService))]
        public void DiagTreat_prescriptions_treatments_orders_and_numbers(Type tService)
        {
            T.Sql("DELETE FROM outp_presc; DELETE FROM outp_treat_rec; DELETE FROM outp_orders");
            IDiagTreatAdminService c = T.Client<IDiagTreatAdminService>(tService);
            string s1 = null, s2 = null;
            int n1 = 0, n2 = 0;
            Assert.Equal(0, c.FetchNewOutpOrderSeriesNo(ref s1));
            Assert.Equal(0, c.FetchNewOutpOrderSeriesNo(ref s2));
            // Series numbers are strings holding integers, and each call returns one more than the
            // previous call.
            Assert.Equal(long.Parse(s1) + 1, long.Parse(s2));
            Assert.Equal(0, c.FetchNewOutpPrescID(ref n1));
            Assert.Equal(0, c.FetchNewOutpPrescID(ref n2));
            // Prescription ids are handed out the same way, one higher on each call.
            Assert.Equal(n1 + 1, n2);

            // Items inserted as 2 then 1 are read back sorted by item number.
            Assert.Equal(0, c.InsertOutpPrescs(PL(Presc("S1", 2, "B"), Presc("S1", 1, "A"))));
            IHDPrescsQryList q = L<IHDPrescsQryList, LANNEVELPrescsQry>(new LANNEVELPrescsQry { dtVisitDate = VD, nVisitNO = 3 });
            IHDOutpPrescList prescs = new IHDOutpPrescList();
            Assert.Equal(0, c.SearchOutpPrescs(q, ref prescs));
            Assert.Equal(new[] { "A", "B" }, prescs.ConvertAll(x => x.strDrugCode));
            Assert.Equal(IHDEnumChargeItemClass.MEDICAL, prescs[0].eChargeItemClass);
            // The update finds the row by serial and item number and changes its drug code.
            Assert.Equal(0, c.UpdateOutpPresc(PL(Presc("S1", 1, "A2"))));
            // If any item in the list has no matching row, here item 9, the call returns 1. An
            // empty list returns 1 as well.
            Assert.Equal(1, c.UpdateOutpPresc(PL(Presc("S1", 2, "B2"), Presc("S1", 9, "X"))));
            Assert.Equal(1, c.UpdateOutpPresc(new IHDOutpPrescList()));
            // Deleting serial S1 item 2 removes B, so A2 is the only prescription left.
            Assert.Equal(0, c.DeleteOutpPresc(PL(Presc("S1", 2, null))));
            prescs = new IHDOutpPrescList();
            Assert.Equal(0, c.SearchOutpPrescs(q, ref prescs));
            Assert.Equal("A2", Assert.Single(prescs).strDrugCode);
            // A list containing an item with a null number fails. The expected fault text differs
            // between the two service types.
            Assert.Contains(tService == typeof(DiagTreatAdminServer) ? "InvalidOperationException" : "CIHDDBInvalidParamExp: nItemNO", T.Fault(() => c.DeleteOutpPresc(PL(Presc("S1", 1, null), Presc("S1", null, null)))));
            Assert.Equal(0, c.SearchOutpPrescs(q, ref prescs));

            Assert.Equal(0, c.InsertOutpTreatList(TL(Treat("T1", 1, "X"), Treat("T1", 2, "Y"))));
            // A treatment with no serial number is refused on insert.
            Assert.Contains("clsOutpTreat.strSerialNO", T.Fault(() => c.InsertOutpTreatList(TL(Treat(null, 3, "Z")))));
            Assert.Equal(0, c.UpdateOutpTreats(TL(Treat("T1", 2, "Y2"))));
            Assert.Equal(0, c.DeleteOutpTreat(TL(Treat("T1", 1, null))));
            IHDOutpTreatList treats = new IHDOutpTreatList();
            Assert.Equal(0, c.GetOutpTreats(VD, 3, ref treats));
            Assert.Equal("Y2", Assert.Single(treats).strItemCode);
            // A visit with no treatments returns 1.
            Assert.Equal(1, c.GetOutpTreats(VD, 4, ref treats));

            // The latest order is the one with the highest serial number: 10 after 9.
            IHDOutpOrder o = new IHDOutpOrder { strPatientID = "P1", dtVisitDate = VD, nVisitNO = 3, strSerialNO = "9" };
            Assert.Equal(0, c.InsertOutpOrders(ref o));
            // The order date supplied here is replaced on insert, and the current time is written
            // back through the ref argument.
            o = new IHDOutpOrder { strPatientID = "P1", dtVisitDate = VD, nVisitNO = 3, strSerialNO = "10", dtOrderDate = new DateTime(2000, 1, 1) };
            Assert.Equal(0, c.InsertOutpOrders(ref o));
            Assert.True((DateTime.Now - o.dtOrderDate.Value).Duration() < TimeSpan.FromHours(1));
            IHDOutpOrder read = null;
            Assert.Equal(0, c.GetOutpOrders(VD, 3, ref read));
            Assert.Equal("10", read.strSerialNO);
            // The order read back carries the same date that the insert wrote back.
            Assert.Equal(o.dtOrderDate, read.dtOrderDate);
            Assert.Equal(1, c.GetOutpOrders(VD, 4, ref read));
            o.strSerialNO = null;
            // An order with no serial number is refused.
            Assert.Contains("clsOutpOrder.strSerialNO", T.Fault(() => c.InsertOutpOrders(ref o)));
        }

        [Theory]
        [InlineData(typeof(DiagTreatAdminServer))]
        [InlineData(typeof(DiagTreatAdminService))]
        public void DiagTreat_saves_treatments_prescriptions_and_order_in_one_transaction(Type tService)
        {
            T.Sql("DELETE FROM outp_presc; DELETE FROM outp_treat_rec; DELETE FROM outp_orders");
            // The visit starts with prescriptions A and B and treatments X and Y under serials S1
            // and T1.
            T.Sql("INSERT INTO outp_presc (serial_no, item_no, visit_date, visit_no, drug_code) VALUES ('S1', 1, @p0, 3, 'A'), ('S1', 2, @p0, 3, 'B')", VD);
            T.Sql("INSERT INTO outp_treat_rec (serial_no, item_no, visit_date, visit_no, item_code) VALUES ('T1', 1, @p0, 3, 'X'), ('T1', 2, @p0, 3, 'Y')", VD);
            IDiagTreatAdminService c = T.Client<IDiagTreatAdminService>(tService);
            IHDOutpOrder o = new IHDOutpOrder { strPatientID = "P1", dtVisitDate = VD, nVisitNO = 3, strSerialNO = "S1" };
            IHDActIndexInfoList acts = new IHDActIndexInfoList();
            IHDOutpPrescList none = PL();
            IHDOutpTreatList noTreat = TL();
            // an update that finds no row undoes the deletes and inserts before it
            Assert.Contains("SERIAL_NO: S1, ITEM_NO: 7", T.Fault(() => c.SaveOutpTreatAndPresc(PL(Presc("S1", 1, null)), none,
                PL(Presc("S1", 7, "Q")), noTreat, noTreat, noTreat, false, ref o, new IHDActIndexTempList(), ref acts)));
            // An item with no number in the list of items to delete is refused, with the field
            // named.
            Assert.Contains("clsOutpPresc.nItemNO", T.Fault(() => c.SaveOutpTreatAndPresc(PL(Presc("S1", null, null)), none,
                none, noTreat, noTreat, noTreat, false, ref o, new IHDActIndexTempList(), ref acts)));
            // Both seeded prescriptions must still exist after the two failed saves, so neither
            // failed call left its deletes or inserts in place.
            Assert.Equal(2, T.Sql("UPDATE outp_presc SET meno = 'kept'"));
            // The arguments are: prescriptions to delete, insert and update, then treatments to
            // delete, insert and update. Here item 1 goes, item 3 is added and item 2 is changed,
            // so B2 and C remain, and likewise Y2 and Z.
            Assert.Equal(0, c.SaveOutpTreatAndPresc(PL(Presc("S1", 1, null)), PL(Presc("S1", 3, "C")),
                PL(Presc("S1", 2, "B2")), TL(Treat("T1", 1, null)),
                TL(Treat("T1", 3, "Z")), TL(Treat("T1", 2, "Y2")), true, ref o, new IHDActIndexTempList(), ref acts));
            // The order is saved in the same call, and its date comes back set through the ref
            // argument.
            Assert.NotNull(o.dtOrderDate);
            IHDOutpPrescList prescs = new IHDOutpPrescList();
            c.SearchOutpPrescs(L<IHDPrescsQryList, LANNEVELPrescsQry>(new LANNEVELPrescsQry { dtVisitDate = VD, nVisitNO = 3 }), ref prescs);
            Assert.Equal(new[] { "B2", "C" }, prescs.ConvertAll(x => x.strDrugCode));
            IHDOutpTreatList treats = new IHDOutpTreatList();
            c.GetOutpTreats(VD, 3, ref treats);
            Assert.Equal(new[] { "Y2", "Z" }, treats.ConvertAll(x => x.strItemCode));
            // Exactly one order row with serial S1 is expected.
            Assert.Equal(1, T.Sql("DELETE FROM outp_orders WHERE serial_no = 'S1'"));
        }

        [Theory]
        [InlineData(typeof(DiagTreatAdminServer))]
        [InlineData(typeof(DiagTreatAdminService))]
        public void DiagTreat_followup_plans_save_list_stop_start_and_end(Type tService)
        {
            T.Sql("DELETE FROM followup_visit_plan; DELETE FROM followup_visit_plan_item");
            IDiagTreatAdminService c = T.Client<IDiagTreatAdminService>(tService);
            // The plan starts with two items, and the first has no status set.
            IHDFollowupVisitPlan p = new IHDFollowupVisitPlan { strPatientId = "P1", strDeptCode = "0101", strPlanSubject = "bp",
                clsListFollowupVisitPlanItem = L<IHDFollowupVisitPlanItemList, Item>(new Item { nPlanItemNo = 1 },
                    new Item { nPlanItemNo = 2, eFollowupVisitStatus = IHDEnumFollowupVisitStatus.NOTVISITED }) };
            Assert.Equal(0, c.SaveFollowupVisitPlan(ref p));
            // Saving assigns a plan number and writes it back through the ref argument.
            Assert.False(string.IsNullOrEmpty(p.strPlanNo));
            string strPlanNo = p.strPlanNo;
            p.strPlanSubject = "sugar";
            // Saving the same plan again replaces both the subject and the item set: items 1 and 3
            // remain and item 2 is gone, as the list check shows.
            p.clsListFollowupVisitPlanItem = L<IHDFollowupVisitPlanItemList, Item>(new Item { strPlanNo = strPlanNo, nPlanItemNo = 1 },
                new Item { nPlanItemNo = 3 });
            Assert.Equal(0, c.SaveFollowupVisitPlan(ref p));
            IHDFollowupVisitPlanList plans = new IHDFollowupVisitPlanList();
            IHDFollowupVisitPlanQry q = new IHDFollowupVisitPlanQry { strPatientId = "P1", bQryItems = true };
            Assert.Equal(0, c.GetFollowupVisitPlanList(q, ref plans));
            Assert.Equal("sugar", Assert.Single(plans).strPlanSubject);
            Assert.Equal(new int?[] { 1, 3 }, plans[0].clsListFollowupVisitPlanItem.ConvertAll(x => x.nPlanItemNo));

            // Starting item 3 records visit 12 and the date and moves the item to VISITING. Ending
            // item 1 moves it to VISITED, and an unknown item returns 1.
            Assert.Equal(0, c.StartFollowupVisit(strPlanNo, 3, 12, VD));
            Assert.Equal(0, c.EndFollowupVisit(strPlanNo, 1));
            Assert.Equal(1, c.EndFollowupVisit(strPlanNo, 9));
            plans = new IHDFollowupVisitPlanList();
            c.GetFollowupVisitPlanList(q, ref plans);
            IHDFollowupVisitPlanItemList items = plans[0].clsListFollowupVisitPlanItem;
            Assert.Equal(IHDEnumFollowupVisitStatus.VISITED, items[0].eFollowupVisitStatus);
            Assert.Equal(IHDEnumFollowupVisitStatus.VISITING, items[1].eFollowupVisitStatus);
            Assert.Equal(12, items[1].nVisitNo);
            Assert.Equal(0, c.StopFollowupVisitPlan(strPlanNo));
            // Stopping the plan gives every one of its items the same status, which the delete
            // keyed on 51 is expected to find for both items. An unknown plan number returns 1.
            Assert.Equal(1, c.StopFollowupVisitPlan("none"));
            Assert.Equal(2, T.Sql("DELETE FROM followup_visit_plan_item WHERE followup_visit_status = 51"));

            q.bQryItems = false;
            plans = new IHDFollowupVisitPlanList();
            Assert.Equal(0, c.GetFollowupVisitPlanList(q, ref plans));
            // With bQryItems false the plan comes back with an empty item list rather than null.
            Assert.Empty(plans[0].clsListFollowupVisitPlanItem);
            // A department with no plans returns 1.
            Assert.Equal(1, c.GetFollowupVisitPlanList(new IHDFollowupVisitPlanQry { strDeptCode = "9999" }, ref plans));
            p.strPatientId = null;
            // A plan without a patient id is refused on save.
            Assert.Contains("clsFollowupVisitPlan.strPatientId", T.Fault(() => c.SaveFollowupVisitPlan(ref p)));
        }
    }
}
