/*
 * Integration tests for the dictionary administration service (IDictAdminService). Each test
 * writes fixed rows into the database table it reads, calls the service through C, and checks
 * three things: the return code, the mapped fields and the row order. Across these tests a call
 * returns 0 when it finds data and 1 when its table has no matching rows. A null or empty key
 * parameter raises a fault whose text names that parameter, and T.Fault captures that text. The
 * generic Read helper runs the shared pattern for list lookups: clear the table, expect 1, insert
 * rows, then expect 0 and return the filled list.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;
using TALLEREN.IService;
using TALLEREN.Service;
using Xunit;

namespace TALLEREN.Tests
{
    /// <summary>
    /// xUnit runs test classes in the same named collection one at a time, so the DELETE and INSERT
    /// steps that share these tables do not interleave with other classes in the "host" collection.
    /// </summary>
    [Collection("host")]
    public class DictAdminTests
    {
        /// <summary>
        /// The service fills each list through a ref parameter, so a plain Func cannot wrap it;
        /// each test passes a lambda with an explicitly typed ref parameter that matches this
        /// delegate.
        /// </summary>
        private delegate int Get<TL>(ref TL list);

        /// <summary>
        /// Each read calls T.Client again with the DictAdminService type; tests that make several
        /// calls copy it into a local first.
        /// </summary>
        private static IDictAdminService C
        {
            get { return T.Client<IDictAdminService>(typeof(DictAdminService)); }
        }

        /// <summary>
        /// Clears the table, reads it empty (1), inserts the rows and reads them back (0).
        /// </summary>
        private static TL Read<TL>(string strTable, string strInsert, Get<TL> get) where TL : new()
        {
            // Emptying the table first lets the next call prove the service reports 1 for a table
            // without rows.
            T.Sql("DELETE FROM " + strTable);
            // The list is created before the call because the service faults on a null list
            // argument (see A_missing_list_gives_its_parameter_error).
            TL list = new TL();
            Assert.Equal(1, get(ref list));
            T.Sql("INSERT INTO " + strTable + " " + strInsert);
            // A fresh list keeps anything the first call left behind out of the second read, so
            // the returned list holds only the inserted rows.
            list = new TL();
            Assert.Equal(0, get(ref list));
            return list;
        }

        [Fact]
        public void Diagnosis_code_by_name_and_infect_and_influence_indicators()
        {
            // A01 appears three times with differing infect_indicator values; K35 has NULL there,
            // so a missing indicator can be checked.
            T.Sql("DELETE FROM diagnosis_dict");
            T.Sql("INSERT INTO diagnosis_dict (diagnosis_code, diagnosis_name, infect_indicator) VALUES"
                + " ('A01', '伤寒', ''), ('A01', '伤寒', '2'), ('A01', '伤寒', '9'), ('J10', '流感', '8'), ('K35', '阑尾炎', NULL)");
            IDictAdminService c = C;
            // The seed "x" shows that a successful lookup overwrites the ref value.
            string strCode = "x";
            Assert.Equal(0, c.GetDiagnosisCode("流感", ref strCode));
            Assert.Equal("J10", strCode);
            Assert.Equal(1, c.GetDiagnosisCode("无此病", ref strCode));
            // A failed lookup returns 1 and leaves the ref value as it was, still "J10" from the
            // call above.
            Assert.Equal("J10", strCode);
            // The whole fault text is compared here, exception type included, while later tests
            // only check that it contains the parameter name.
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: strDiagnosisName", T.Fault(() => c.GetDiagnosisCode("", ref strCode)));

            bool b = false;
            Assert.Equal(0, c.GetDiagnosisInfectIndicator("A01", ref b));
            // A01 has several rows with differing indicators and the expected result is true, so
            // the lookup must succeed for a code that has duplicate rows.
            Assert.True(b);
            Assert.Equal(0, c.GetDiagnosisInfectIndicator("J10", ref b));
            Assert.False(b);
            // b is set to true so the not-found call below can show that it leaves the flag
            // unchanged.
            b = true;
            Assert.Equal(1, c.GetDiagnosisInfectIndicator("Z99", ref b));
            Assert.True(b);
            // A NULL indicator column must come back as false, not as a fault.
            Assert.Equal(0, c.GetDiagnosisInfectIndicator("K35", ref b));
            Assert.False(b);
            Assert.Contains("strDiagnosisCode", T.Fault(() => c.GetDiagnosisInfectIndicator(null, ref b)));

            // The influence indicator is checked against the same rows: J10 is expected true here,
            // the opposite of its infect result.
            Assert.Equal(0, c.GetDiagnosisInfluenceIndicator("J10", ref b));
            Assert.True(b);
            Assert.Equal(0, c.GetDiagnosisInfluenceIndicator("A01", ref b));
            Assert.False(b);
        }

        [Fact]
        public void A_missing_list_gives_its_parameter_error()
        {
            IHDSexList list = null;
            // Passing null instead of a list object is a parameter error, not an empty result.
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsListSex", T.Fault(() => C.GetSexList(ref list)));
        }

        [Fact]
        public void Perform_frequencies()
        {
            // Rows are inserted in reverse serial_no order, so the next assertion checks that
            // results come back sorted by serial_no.
            IHDPerformFreqList l = Read("perform_freq_dict", "(serial_no, freq_desc, freq_counter, freq_interval, freq_interval_units) VALUES (2, 'BID', 2, 1, '日'), (1, 'QD', 1, 1, '日')", (ref IHDPerformFreqList x) => C.GetPerfromFreqList(ref x));
            Assert.Equal(new[] { "QD", "BID" }, l.ConvertAll(x => x.strFreqDesc));
            // l[1] is BID, the row with serial_no 2, after sorting.
            Assert.Equal(2, l[1].nFreqCounter);
            Assert.Equal("日", l[1].strFreqIntervalUnits);
        }

        [Fact]
        public void Dosage_units()
        {
            IHDDosageUnitList l = Read("dosage_units_dict", "(serial_no, input_code, dosage_units, conversion_ratio, base_unit) VALUES (1, 'MG', 'mg', 0.001, 'g')", (ref IHDDosageUnitList x) => C.GetDosageUnitList(ref x));
            Assert.Equal("mg", l[0].strDosageUnits);
            // The decimal conversion_ratio must come through without floating-point loss; 0.001 is
            // compared as a decimal literal.
            Assert.Equal(0.001m, l[0].decConversionRatio);
            Assert.Equal("g", l[0].strbaseUnit);
        }

        [Fact]
        public void Drug_administrations()
        {
            IHDDrugAdminList l = Read("administration_dict", "(serial_no, administration_code, administration_name, input_code) VALUES (2, '02', '静滴', 'JD'), (1, '01', '口服', 'KF')", (ref IHDDrugAdminList x) => C.GetDrugAdminList(ref x));
            // Serial numbers 2 and 1 are inserted in reverse, so codes "01", "02" come out in
            // serial order.
            Assert.Equal(new[] { "01", "02" }, l.ConvertAll(x => x.strAdministrationCode));
            Assert.Equal("静滴", l[1].strAdministrationName);
        }

        [Fact]
        public void Sexes()
        {
            IHDSexList l = Read("sex_dict", "(serial_no, sex_code, sex_name, input_code) VALUES (1, '1', '男', 'N'), (2, '2', '女', 'N')", (ref IHDSexList x) => C.GetSexList(ref x));
            // Both rows share input_code "N"; both must still come back, in serial order.
            Assert.Equal(new[] { "男", "女" }, l.ConvertAll(x => x.strSexName));
        }

        [Fact]
        public void Charge_types()
        {
            IHDChargeTypeList l = Read("charge_type_dict", "(charge_type_code, charge_type_name, serial_no, charge_price_indicator) VALUES (7, '医保', 2, 1), (3, '自费', 1, 0)", (ref IHDChargeTypeList x) => C.GetChargeTypeList(ref x));
            // Codes 7 and 3 carry serial_no 2 and 1, so output ordered by serial gives "3" then
            // "7", not insertion order.
            Assert.Equal(new[] { "3", "7" }, l.ConvertAll(x => x.strChargeTypeCode));
            Assert.Equal(1, l[1].nChargePriceIndicator);
        }

        [Fact]
        public void Blood_types()
        {
            IHDBloodTypeList l = Read("blood_type_dict", "(serial_no, blood_type_code, blood_type_name) VALUES (1, 'A', 'A型')", (ref IHDBloodTypeList x) => C.GetBloodTypeList(ref x));
            // Assert.Single also checks that the list holds exactly one entry.
            Assert.Equal("A型", Assert.Single(l).strBloodTypeName);
        }

        [Fact]
        public void Identities()
        {
            IHDIdentityList l = Read("identity_dict", "(serial_no, identity_code, identity_name, input_code, priority_indicator, military_indicator) VALUES (1, 'J', '军人', 'JR', 1, 1), (2, 'G', '干部', 'GB', 0, NULL)", (ref IHDIdentityList x) => C.GetIdentityList(ref x));
            // The one-character code column is mapped to a char, not a string.
            Assert.Equal('J', l[0].chIdentityCode);
            Assert.Equal(IHDEnumMilitaryIndicator.Military, l[0].eMilitaryIndicator);
            // Numeric indicator columns map to enum members, and a NULL military_indicator must
            // yield a null enum value rather than a default member.
            Assert.Equal(IHDEnumPriorityIndicator.Common, l[1].ePriorityIndicator);
            Assert.Null(l[1].eMilitaryIndicator);
        }

        [Fact]
        public void Nursing_classes()
        {
            IHDNursingClassList l = Read("nursing_class_dict", "(serial_no, nursing_class_code, nursing_class_name, input_code) VALUES (1, 49, '一级护理', 'YJ')", (ref IHDNursingClassList x) => C.GetNursingClassList(ref x));
            // The stored integer 49 is expected to map to FIRST_CLASS; the code column is
            // converted into an enum.
            Assert.Equal(IHDEnumNursingClass.FIRST_CLASS, l[0].eNursingClassCode);
        }

        [Fact]
        public void Patient_statuses()
        {
            IHDPatientStatusList l = Read("patient_status_dict", "(serial_no, patient_status_code, patient_status_name, input_code) VALUES (1, 49, '病危', 'BW')", (ref IHDPatientStatusList x) => C.GetPatientStatusList(ref x));
            Assert.Equal(IHDEnumPatientStatus.DANGER, l[0].ePatientStatusCode);
        }

        [Fact]
        public void Discharge_types()
        {
            IHDDischargeTypeList l = Read("discharge_disposition_dict", "(serial_no, discharge_type_code, discharge_type_name, input_code) VALUES (1, '1', '正常出院', 'ZC')", (ref IHDDischargeTypeList x) => C.GetDischargeTypeList(ref x));
            // The discharge type code maps to a char.
            Assert.Equal('1', l[0].chDischargeTypeCode);
            Assert.Equal("正常出院", l[0].strDischargeTypeName);
        }

        [Fact]
        public void Patient_status_changes()
        {
            IHDPatStatusChgList l = Read("patient_status_chg_dict", "(serial_no, pat_status_chg_code, pat_status_chg_name, input_code) VALUES (1, 67, '入院', 'RY')", (ref IHDPatStatusChgList x) => C.GetPatStatusChgList(ref x));
            // The numeric code 67 is expected to come back as the ADMISSION member.
            Assert.Equal(IHDEnumPatStatusChg.ADMISSION, l[0].ePatStatusChgCode);
        }

        [Fact]
        public void Bill_and_reckoning_item_classes()
        {
            IHDBillItemClassDictInfoList b = Read("bill_item_class_dict", "(serial_no, class_code, class_name, input_code) VALUES (1, 'A', '西药费', 'XY')", (ref IHDBillItemClassDictInfoList x) => C.GetBillItemClassDictList(ref x));
            // The bill class code is compared as a char, while the reckoning class code below is a
            // two-character string.
            Assert.Equal('A', b[0].strClassCode);
            IHDReckItemClassDictInfoList r = Read("reck_item_class_dict", "(serial_no, class_code, class_name, input_code) VALUES (1, 'B1', '检查', 'JC')", (ref IHDReckItemClassDictInfoList x) => C.GetReckItemClassDictList(ref x));
            Assert.Equal("B1", r[0].strClassCode);
        }

        [Fact]
        public void DB_system_date_is_the_database_clock()
        {
            DateTime dt = DateTime.MinValue;
            Assert.Equal(0, C.GetDBSysDate(ref dt));
            // The test fails if the database clock and this machine's local clock differ by a
            // minute or more.
            Assert.True(Math.Abs((dt - DateTime.Now).TotalMinutes) < 1);
        }

        [Fact]
        public void Record_front_page_code_lists()
        {
            // Each line runs a full Read cycle (clear, expect 1, insert, expect 0) on a different
            // front-page table and checks one mapped field of the single row.
            Assert.Equal('1', Read("diag_comp_group_dict", "(serial_no, diag_comp_group_code, diag_comp_group_name, input_code) VALUES (1, '1', '并发症', 'BF')", (ref IHDDiagCompList x) => C.GetDiagCompList(ref x))[0].chDiagCompGroupCode);
            Assert.Equal("甲", Read("mr_value_dict", "(serial_no, mr_value_code, mr_value_name, input_code) VALUES (1, 'A', '甲', 'J')", (ref IHDMRValueList x) => C.GetMRValueList(ref x))[0].strMrValueName);
            Assert.Equal('2', Read("mr_quality_dict", "(serial_no, quality_code, quality_name, input_code) VALUES (1, '2', '乙', 'Y')", (ref IHDMRQualityList x) => C.GetMRQualityList(ref x))[0].chQualityCode);
            Assert.Equal("全麻", Read("anaesthesia_dict", "(serial_no, anaesthesia_code, anaesthesia_name, input_code) VALUES (1, 'Q', '全麻', 'QM')", (ref IHDAnaesthesiaList x) => C.GetAnaesthesiaList(ref x))[0].strAnaesthesiaName);
            // The wound grade code is compared as a char, while the name-bearing tables compare
            // string names.
            Assert.Equal('3', Read("wound_grade_dict", "(serial_no, wound_grade_code, wound_grade_name, input_code) VALUES (1, '3', 'III', 'S')", (ref IHDWoundGradeList x) => C.GetWoundGradeList(ref x))[0].chWoundGradeCode);
            Assert.Equal("甲级愈合", Read("heal_dict", "(serial_no, heal_code, heal_name, input_code) VALUES (1, '1', '甲级愈合', 'JJ')", (ref IHDHealList x) => C.GetHealList(ref x))[0].strHealName);
            Assert.Equal('1', Read("treating_result_dict", "(serial_no, treating_result_code, treating_result_name, input_code) VALUES (1, '1', '治愈', 'ZY')", (ref IHDTreatingResultList x) => C.GetTreatingResultList(ref x))[0].chTreatingResultCode);
            Assert.Equal("符合", Read("diag_corr_dict", "(serial_no, diag_corr_code, diag_corr_name, input_code) VALUES (1, '1', '符合', 'FH')", (ref IHDDiagCorrList x) => C.GetDiagCorrList(ref x))[0].strDiagCorrName);
        }

        [Fact]
        public void Operation_code_and_scale_lookups()
        {
            T.Sql("DELETE FROM operation_dict");
            // Two operations with distinct scales, so the lookups by code and by name can be told
            // apart.
            T.Sql("INSERT INTO operation_dict (operation_code, operation_name, operation_scale) VALUES ('OP1', '阑尾切除术', '3'), ('OP2', '心脏搭桥术', '1')");
            IDictAdminService c = C;
            // s is reused across every lookup below; each successful call overwrites it.
            string s = null;
            Assert.Equal(0, c.GetOpCodeByOpName("心脏搭桥术", ref s));
            Assert.Equal("OP2", s);
            Assert.Equal(0, c.GetOpScaleByOpCode("OP1", ref s));
            Assert.Equal("3", s);
            // The scale lookup by name resolves the operation's row directly and returns its
            // operation_scale, "1" for the bypass entry.
            Assert.Equal(0, c.GetOperationScaleByName("心脏搭桥术", ref s));
            Assert.Equal("1", s);
            Assert.Equal(1, c.GetOpScaleByOpCode("OP9", ref s));
            // OP9 is not found, so s keeps "1" from the previous call.
            Assert.Equal("1", s);
            // Null and empty strings are both rejected, and each fault names the parameter that
            // was checked.
            Assert.Contains("strOperationName", T.Fault(() => c.GetOpCodeByOpName(null, ref s)));
            Assert.Contains("strOperationCode", T.Fault(() => c.GetOpScaleByOpCode("", ref s)));
            Assert.Contains("strOperationName", T.Fault(() => c.GetOperationScaleByName("", ref s)));
        }

        [Fact]
        public void Blood_components()
        {
            // sort_num is 2 for plasma and 1 for red cells, so the expected order R, P follows
            // sort_num, not insertion order.
            IHDBloodComponentList l = Read("blood_component", "(blood_type, blood_type_name, blood_match, unit, useful_life, sort_num) VALUES ('P', '血浆', false, 'ml', 365, 2), ('R', '红细胞', true, 'U', 35, 1)",
                (ref IHDBloodComponentList x) => C.GetBloodComponentList(ref x));
            Assert.Equal(new[] { "R", "P" }, l.ConvertAll(x => x.strBloodType));
            // The boolean blood_match column maps to a bool.
            Assert.True(l[0].bBloodMatch);
            Assert.Equal(365, l[1].nUsefulLife);
        }

        [Fact]
        public void Diagnosis_types()
        {
            IHDDiagnosisTypeList l = Read("diagnosis_type_dict", "(serial_no, diagnosis_type, diagnosis_type_name, input_code) VALUES (1, 51, '出院诊断', 'CY')", (ref IHDDiagnosisTypeList x) => C.GetDiagnosisTypeList(ref x));
            Assert.Equal(IHDEnumDiagnosisType.DISCHARGE_DIAGNOSIS, l[0].eDiagnosisType);
        }

        [Fact]
        public void Drug_storage_by_code_and_grouped_by_type()
        {
            T.Sql("DELETE FROM drug_storage_dept");
            IDictAdminService c = C;
            // The list is built once and reused for both GetDrugStorageDeptInfo calls: the empty
            // table first gives 1, then the filled table gives 0.
            IHDDrugStorageDeptList all = new IHDDrugStorageDeptList();
            Assert.Equal(1, c.GetDrugStorageDeptInfo(ref all));
            // K1 is the upper storage of both pharmacies, which share storage_type '1'; K1 alone
            // has type '2'.
            T.Sql("INSERT INTO drug_storage_dept (storage_code, storage_name, storage_type, upper_storage_code) VALUES ('K1', '西药库', '2', NULL), ('F1', '门诊药房', '1', 'K1'), ('F2', '住院药房', '1', 'K1')");
            IHDDrugStorage s = null;
            Assert.Equal(0, c.GetDrugStorageDept("F1", ref s));
            Assert.Equal("门诊药房", s.strStorageName);
            Assert.Equal("K1", s.strUpperStorageCode);
            // An unknown code returns 1 without a fault.
            Assert.Equal(1, c.GetDrugStorageDept("X", ref s));
            Assert.Contains("strStorageCode", T.Fault(() => c.GetDrugStorageDept(null, ref s)));

            Assert.Equal(0, c.GetDrugStorageDeptInfo(ref all));
            // Storages are grouped by storage_type in ascending order; each group holds its
            // members in a nested list.
            Assert.Equal(new[] { "1", "2" }, all.ConvertAll(x => x.strStorageType));
            // Group "1" holds F1 and F2 in code order; group "2" holds only K1.
            Assert.Equal(new[] { "F1", "F2" }, all[0].clsListDrugStorage.ConvertAll(x => x.strStorageCode));
            Assert.Equal("K1", Assert.Single(all[1].clsListDrugStorage).strStorageCode);
        }

        [Fact]
        public void Patient_classes_and_area_name()
        {
            IHDPatClassList l = Read("patient_class_dict", "(serial_no, pat_class, pat_class_name, input_code) VALUES (1, 'P', '普通', 'PT')", (ref IHDPatClassList x) => C.GetPatClassList(ref x));
            Assert.Equal('P', l[0].chPatClass);
            T.Sql("DELETE FROM area_dict");
            // area_dict is cleared and filled here directly because the area lookup needs no
            // empty-table check.
            T.Sql("INSERT INTO area_dict (area_code, area_name) VALUES ('110000', '北京市')");
            string s = null;
            Assert.Equal(0, C.GetAreaNameByCode("110000", ref s));
            Assert.Equal("北京市", s);
            // An unknown area code returns 1 rather than a fault.
            Assert.Equal(1, C.GetAreaNameByCode("999999", ref s));
            Assert.Contains("strAreaCode", T.Fault(() => C.GetAreaNameByCode("", ref s)));
        }

        [Fact]
        public void Isolation_indicators_operation_scales_and_admission_conditions()
        {
            // Each line runs a full Read cycle on one table and checks that the integer code
            // column maps to the expected enum member.
            Assert.Equal(IHDEnumIsolationIndicator.ISOLATION, Read("isolation_indicator_dict", "(serial_no, isolation_indicator, isolation_indicator_name) VALUES (1, 2, '隔离')", (ref IHDIsolationIndicatorList x) => C.GetIsolationIndicatorList(ref x))[0].eIsolationIndicator);
            Assert.Equal(IHDEnumOperationScale.LARGE, Read("operation_scale_dict", "(serial_no, operation_scale, operation_scale_name, input_code) VALUES (1, 50, '大', 'D')", (ref IHDOperationScaleList x) => C.GetOperationScaleList(ref x))[0].eOperationScale);
            Assert.Equal(IHDEnumPatAdmCondition.ERGENT, Read("pat_adm_condition_dict", "(serial_no, pat_adm_condition, patient_status_name, input_code) VALUES (1, 50, '急', 'J')", (ref IHDPatAdmConditionList x) => C.GetPatAdmConditionList(ref x))[0].ePatAdmCondition);
        }

        [Fact]
        public void Bed_classes_types_and_approved_types()
        {
            // Bed class keeps its code as a string; bed type and approved type map their integer
            // column to an enum.
            Assert.Equal("A", Read("bed_class_dict", "(serial_no, bed_class_code, bed_class_name, input_code) VALUES (1, 'A', '普通床', 'PT')", (ref IHDBedClassList x) => C.GetBedClassList(ref x))[0].strBedClassCode);
            Assert.Equal(IHDEnumBedType.FEMALE, Read("bed_type_dict", "(serial_no, bed_type, bed_type_name, input_code) VALUES (1, 50, '女床', 'NC')", (ref IHDBedTypeList x) => C.GetBedTypeList(ref x))[0].eBedType);
            Assert.Equal(IHDEnumBedApprovedType.TEMPORAL, Read("bed_approved_type_dict", "(serial_no, bed_approved_type, bed_approved_type_name, input_code) VALUES (1, 50, '加床', 'JC')", (ref IHDBedApprovedTypeList x) => C.GetBedApprovedTypeList(ref x))[0].eBedApprovedType);
        }

        [Fact]
        public void Code_config_reads_the_configured_dictionary()
        {
            // Both statements go in one string; area_dict is cleared too because GetCodeConfig
            // reads item rows from the table named in dict_config.
            T.Sql("DELETE FROM dict_config; DELETE FROM area_dict");
            T.Sql("INSERT INTO area_dict (area_code, area_name) VALUES ('120000', '天津市'), ('110000', '北京市')");
            // The first row names its table as 'AREA_DICT' in upper case while the expected items
            // come from area_dict, so the lookup must reach the table regardless of case.
            T.Sql("INSERT INTO dict_config (outer_coding_index, std_code_length, dict_table_name, out_code_field, text_field) VALUES (2, 6, 'AREA_DICT', 'area_code', 'area_name'),"
                + " (13, 4, 'pg_authid', 'rolname', 'rolpassword'), (14, 4, 'area_dict', 'area_code', NULL)");
            IDictAdminService c = C;
            IHDCodeConfig cfg = null;
            // For AREA the config row supplies the code length and the columns used as item code
            // and item name.
            Assert.Equal(0, c.GetCodeConfig(IHDEnumOuterCodingIndex.AREA, ref cfg));
            Assert.Equal(6, cfg.nStdCodeLength);
            // Items come back sorted by code, 110000 before 120000, although 120000 was inserted
            // first.
            Assert.Equal(new[] { "110000", "120000" }, cfg.clsListItemInfo.ConvertAll(x => x.strItemCode));
            Assert.Equal("北京市", cfg.clsListItemInfo[0].strItemName);
            // A fresh config object is passed so the empty item list after the failed lookup comes
            // from this call.
            cfg = new IHDCodeConfig();
            // OPERATION has no config row; the call returns 1 and leaves the item list empty.
            Assert.Equal(1, c.GetCodeConfig(IHDEnumOuterCodingIndex.OPERATION, ref cfg));
            Assert.Empty(cfg.clsListItemInfo);
            // DEPARTMENT and DIAGNOSIS are expected to fault, naming clsCodeConfig and
            // strTextField respectively.
            Assert.Equal("DataDeal.CIHDDBInvalidParamExp: clsCodeConfig", T.Fault(() => c.GetCodeConfig(IHDEnumOuterCodingIndex.DEPARTMENT, ref cfg)));
            Assert.Contains("strTextField", T.Fault(() => c.GetCodeConfig(IHDEnumOuterCodingIndex.DIAGNOSIS, ref cfg)));
        }

        [Fact]
        public void Operation_result_statuses_and_bill_units()
        {
            // The result status column, named operation_s_result_status, maps to an enum member.
            Assert.Equal(IHDEnumOperationResultStatus.OPERATION_END, Read("operation_result_status_dict", "(serial_no, operation_s_result_status, operation_result_status_name, input_code) VALUES (1, 50, '手术结束', 'SS')", (ref IHDOperationResultStatusList x) => C.GetOperationResultStatus(ref x))[0].eOperationSResultStatus);
            Assert.Equal("次", Read("bill_units_dict", "(serial_no, bill_units_code, bill_units_name, input_code) VALUES (1, '01', '次', 'C')", (ref IHBillUnitsList x) => C.GetBillUnitsList(ref x))[0].strBillUnitsName);
        }

        [Fact]
        public void Ranks_and_deliver_ranks()
        {
            IHDRankInfoList r = Read("nurse_rank_dict", "(serial_no, rank_code, rank_discription, input_code, time_from, time_to) VALUES (1, 'D', '白班', 'BB', '2026-01-01 08:00', '2026-01-01 16:00')", (ref IHDRankInfoList x) => C.GetRankInfoList(ref x));
            Assert.Equal("白班", r[0].strRankDiscription);
            // The time_to timestamp comes back as a full DateTime, date part included.
            Assert.Equal(new DateTime(2026, 1, 1, 16, 0, 0), r[0].dtTimeTo);
            IHDDeliverRankInfoList d = Read("deliver_rank_dict", "(serial_no, priority, deliver_rank_code, deliver_rank_name, input_code) VALUES (1, 3, 'L1', '第一产程', 'DY')", (ref IHDDeliverRankInfoList x) => C.GetDeliverRankList(ref x));
            Assert.Equal(3, d[0].nPriority);
        }

        [Fact]
        public void ICD_info_and_old_codes()
        {
            // Both rows share the new code A01.0 with different old codes, so one new code maps to
            // several old ones.
            IHDICDList l = Read("diagnosis_code_compare", "(new_code, old_code, new_diagnosis_name, old_diagnosis_name, new_input_code, old_input_code) VALUES ('A01.0', 'A01', '伤寒', '旧伤寒', 'SH', 'JSH'), ('A01.0', 'A01X', '伤寒', '伤寒病', 'SH', 'SHB')", (ref IHDICDList x) => C.GetICDInfo(ref x));
            Assert.Equal(new[] { "A01", "A01X" }, l.ConvertAll(x => x.strOldCode));
            // Field names such as strIOldnputCode are used as they stand.
            Assert.Equal("JSH", l[0].strIOldnputCode);
            List<string> old = new List<string>();
            // GetICDOldCode collects every old code recorded for the new code, in old-code order
            // here.
            Assert.Equal(0, C.GetICDOldCode("A01.0", ref old));
            Assert.Equal(new[] { "A01", "A01X" }, old);
            old = new List<string>();
            // A new code with no rows returns 1; the list is recreated first so the check does not
            // depend on earlier contents.
            Assert.Equal(1, C.GetICDOldCode("B99", ref old));
            Assert.Contains("strNewCode", T.Fault(() => C.GetICDOldCode(null, ref old)));
        }

        [Fact]
        public void Medical_pay_ways()
        {
            Assert.Equal("医保", Read("medical_pay_way_dict", "(serial_no, pay_way_name, input_code) VALUES (1, '医保', 'YB')", (ref IHDMedicalPayWayList x) => C.GetMedicalPayWayList(ref x))[0].strPayWayName);
        }

        [Fact]
        public void Print_notice_falls_back_and_reports_any_missing_text()
        {
            T.Sql("DELETE FROM print_notice");
            // The class CT has a NOTICE row, and the subclass CT头 has its own NOTICE and HEAD
            // rows. A HEAD row exists under the class 其它, and D1 has a PROMPT row.
            T.Sql("INSERT INTO print_notice (notice_class, notice_type, notice_text) VALUES ('CT', 'NOTICE', '空腹'), ('CT头', 'NOTICE', '去除金属'), ('CT头', 'HEAD', '头部CT'), ('其它', 'HEAD', '检查单'), ('D1', 'PROMPT', '提前到')");
            IDictAdminService c = C;
            string n = null, t = null, h = null;
            // With subclass CT头 the subclass rows win: notice 去除金属 and head 头部CT; the third
            // argument D1 supplies the prompt text.
            Assert.Equal(0, c.GetPrintNotice("CT", "CT头", "D1", ref n, ref t, ref h));
            Assert.Equal(new[] { "去除金属", "提前到", "头部CT" }, new[] { n, t, h });
            // With an empty subclass the notice falls back to the class row 空腹 and the head falls
            // back to the 其它 row 检查单; t is not checked here.
            Assert.Equal(0, c.GetPrintNotice("CT", "", "D1", ref n, ref t, ref h));
            Assert.Equal(new[] { "空腹", "检查单" }, new[] { n, h });
            // A subclass with no rows of its own, CT胸, still succeeds through the same fallbacks.
            Assert.Equal(0, c.GetPrintNotice("CT", "CT胸", "D1", ref n, ref t, ref h));
            // MR has no notice row, so the call returns 1 even though the prompt and head fallback
            // exist.
            Assert.Equal(1, c.GetPrintNotice("MR", null, "D1", ref n, ref t, ref h));
            // D2 has no prompt row, so the missing prompt text also makes the call return 1.
            Assert.Equal(1, c.GetPrintNotice("CT", null, "D2", ref n, ref t, ref h));
            // A null third argument faults, and the message is expected to contain strNoticeClass.
            Assert.Contains("strNoticeClass", T.Fault(() => c.GetPrintNotice("CT", null, null, ref n, ref t, ref h)));
        }

        [Fact]
        public void Depts_search_ward_pairs_operating_rooms_and_staff_groups()
        {
            // Four tables are cleared together because the ward, operating-room and staff-group
            // lookups join to dept_dict for names and input codes.
            T.Sql("DELETE FROM dept_dict; DELETE FROM dept_vs_ward; DELETE FROM operating_room; DELETE FROM staff_group_dict");
            T.Sql("INSERT INTO dept_dict (dept_code, dept_name, clinic_attr, outp_or_inp, internal_or_sergery, input_code) VALUES"
                + " ('01', '内科', 0, 1, 0, 'NK'), ('02', '外科', 0, 1, 1, 'WK'), ('03', '门诊外科', 0, 0, 1, 'MW'), ('W1', '一病区', 2, 1, NULL, 'YB')");
            IDictAdminService c = C;
            IHDDeptInfoList l = new IHDDeptInfoList();
            IHDDeptInfoQry q = new IHDDeptInfoQry();
            // With only the internal/surgery filter set, both surgical departments 02 and 03
            // match; the other fields of the query stay unset and do not filter.
            q.nInteralOrSergery = 1;
            Assert.Equal(0, c.SearchDeptList(q, ref l));
            Assert.Equal(new[] { "02", "03" }, l.ConvertAll(x => x.strDeptCode));
            // Adding the outpatient/inpatient filter to the same query narrows the result to 03;
            // the filters combine.
            q.eDeptOutpOrInp = IHDEnumDeptOutpOrInp.OUTP;
            l = new IHDDeptInfoList();
            Assert.Equal(0, c.SearchDeptList(q, ref l));
            Assert.Equal("门诊外科", Assert.Single(l).strDeptName);
            q = new IHDDeptInfoQry();
            // A new query drops the earlier filters; only the nursing ward W1 has the nursing
            // clinic attribute.
            q.eDeptClinicAttr = IHDEnumDeptClinicAttr.NURSING;
            l = new IHDDeptInfoList();
            Assert.Equal(0, c.SearchDeptList(q, ref l));
            Assert.Equal(IHDEnumDeptOutpOrInp.INP, Assert.Single(l).eOutpOrInp);
            // Department code 01 is not a nursing unit, so together with the clinic filter nothing
            // matches and the call returns 1.
            q.strDeptCode = "01";
            Assert.Equal(1, c.SearchDeptList(q, ref l));
            Assert.Contains("clsDeptInfoQry", T.Fault(() => c.SearchDeptList(null, ref l)));

            IHDDeptVsWardList w = new IHDDeptVsWardList();
            Assert.Equal(1, c.GetDeptVsWardList(ref w));
            T.Sql("INSERT INTO dept_vs_ward (dept_code, ward_code) VALUES ('02', 'W1'), ('01', 'W1')");
            Assert.Equal(0, c.GetDeptVsWardList(ref w));
            // Pairs come back ordered by department code, and ward and department names are filled
            // from dept_dict.
            Assert.Equal(new[] { "01", "02" }, w.ConvertAll(x => x.DeptCode));
            Assert.Equal("一病区", w[0].WardName);
            Assert.Equal("外科", w[1].DeptName);

            l = new IHDDeptInfoList();
            Assert.Equal(1, c.GetDeptOperationRoomList(ref l));
            // Both rooms belong to department 02, yet a single department entry is expected, so
            // rooms are reduced to distinct departments.
            T.Sql("INSERT INTO operating_room (room_no, dept_code) VALUES ('1', '02'), ('2', '02')");
            Assert.Equal(0, c.GetDeptOperationRoomList(ref l));
            Assert.Equal("WK", Assert.Single(l).strInputCode);

            // The 医疗组 rows cover departments 01 and 02; the 护理组 row must be excluded by the group
            // class filter. G2 alone in 02 has a ward.
            T.Sql("INSERT INTO staff_group_dict (group_class, group_code, group_name, dept_code, ward_code) VALUES ('医疗组', 'G2', '外二组', '02', 'W1'), ('医疗组', 'G1', '外一组', '02', NULL), ('医疗组', 'N1', '内组', '01', 'W1'), ('护理组', 'H1', '护一组', '01', NULL)");
            IHDGroupDeptInfoList g = new IHDGroupDeptInfoList();
            Assert.Equal(0, c.GetStaffGroupDeptList("医疗组", ref g));
            // Departments are ordered 内科 then 外科, that is by code 01, 02, each carrying its groups
            // in a nested list.
            Assert.Equal(new[] { "内科", "外科" }, g.ConvertAll(x => x.strDeptName));
            Assert.Equal(new[] { "G1", "G2" }, g[1].clsListGroupInfo.ConvertAll(x => x.strGroupCode));
            // G2 sorts second within 外科, and its ward code W1 resolves to the ward name from
            // dept_dict.
            Assert.Equal("一病区", g[1].clsListGroupInfo[1].strWardName);
            g = new IHDGroupDeptInfoList();
            Assert.Equal(1, c.GetStaffGroupDeptList("进修组", ref g));
            Assert.Contains("strGroupClass", T.Fault(() => c.GetStaffGroupDeptList("", ref g)));
        }

        [Fact]
        public void Operation_notes()
        {
            T.Sql("DELETE FROM operation_note");
            List<string> l = new List<string>();
            // The empty table gives 1 on the same list that is filled afterwards.
            Assert.Equal(1, C.GetNoteonOperation(ref l));
            T.Sql("INSERT INTO operation_note (serial_no, note) VALUES (2, '禁食'), (1, '备皮')");
            Assert.Equal(0, C.GetNoteonOperation(ref l));
            // Notes come back in serial_no order, not insertion order.
            Assert.Equal(new[] { "备皮", "禁食" }, l);
        }

        [Fact]
        public void Self_pay_ratio_and_constraint()
        {
            // Five tables are cleared because the lookup combines charge type, insurance mapping,
            // drug name, stock and catalog data.
            T.Sql("DELETE FROM charge_type_dict; DELETE FROM bzdm_vs_ybdm; DELETE FROM drug_name_dict; DELETE FROM drug_stock; DELETE FROM official_drug_catalog");
            T.Sql("INSERT INTO charge_type_dict (charge_type_code, charge_type_name, med_type) VALUES (1, '医保', '3'), (2, '自费', '0')");
            // D1 has one mapping row per charge type; only the 医保 row should be returned for a 医保
            // query.
            T.Sql("INSERT INTO bzdm_vs_ybdm (charge_type, dm, ybmc, zfbl, mc, gg, dw, memo) VALUES ('医保', 'D1', 'YB1', '0.1', '阿莫西林', '0.25g', '盒', NULL), ('自费', 'D1', 'YB9', '1', NULL, NULL, NULL, NULL)");
            T.Sql("INSERT INTO drug_name_dict (drug_code, drug_name, yb_apply) VALUES ('D1', '阿莫西林', '1'), ('D2', '头孢', '2')");
            // D1 has two identical stock rows in F1; the result must not depend on that
            // duplication.
            T.Sql("INSERT INTO drug_stock (drug_code, storage, med_type) VALUES ('D1', 'F1', '甲'), ('D1', 'F1', '甲'), ('D2', 'F1', '甲'), ('D2', 'F2', '乙'), ('D3', 'F1', '甲'), ('D4', 'F1', '甲'), ('D5', 'F1', '甲'), ('D6', 'F1', '甲'), ('D7', 'F1', '甲')");
            // D1 carries constrain -1, D3 to D6 carry 1 to 4, and D7 has no catalog row.
            T.Sql("INSERT INTO official_drug_catalog (drug_code, med_type, charge_type, constrain) VALUES ('D1', '甲', '医保', -1), ('D3', '甲', '医保', 1), ('D4', '甲', '医保', 2), ('D5', '甲', '医保', 3), ('D6', '甲', '医保', 4)");
            IDictAdminService c = C;
            // Both optional checks are switched on, so the result reports insurance applicability
            // and the constraint message as well as the mapping rows.
            IHDZFBLAndConstrainQry q = new IHDZFBLAndConstrainQry { strChargeType = "医保", strDrugCode = "D1", strStorage = "F1", bCheckYBApply = true, bCheckConstrain = true };
            // The result is passed with an empty mapping list, which the service fills.
            IHDZFBLAndConstrain r = new IHDZFBLAndConstrain { clsListHospToMI = new IHDBZDMVSYBDMList() };
            Assert.Equal(0, c.GetZFBLAndConstrain(q, ref r));
            Assert.True(r.bCheckDrug);
            Assert.Equal("0.1", Assert.Single(r.clsListHospToMI).strZFBL);
            Assert.True(r.bYBApply);
            // With constrain -1 the constraint flag is false while the message still reads 范围内.
            Assert.False(r.bCheckConstrain);
            Assert.Equal("范围内", r.strConstrainMsg);

            // Pairs of drug code and expected message: constrain values 1 to 4 give the first four
            // messages, and D7, missing from the catalog, gives 范围外.
            string[] msg = { "D3", "部分负担", "D4", "限适应症", "D5", "限适应症且需部分负担", "D6", "其它情况", "D7", "范围外" };
            for (int i = 0; i < msg.Length; i += 2)
            {
                q.strDrugCode = msg[i];
                r = new IHDZFBLAndConstrain { clsListHospToMI = new IHDBZDMVSYBDMList() };
                Assert.Equal(0, c.GetZFBLAndConstrain(q, ref r));
                Assert.True(r.bCheckConstrain);
                Assert.Equal(msg[i + 1], r.strConstrainMsg);
                // None of these drugs has a mapping row, so the mapping list stays empty while the
                // call still returns 0.
                Assert.Empty(r.clsListHospToMI);
            }

            q = new IHDZFBLAndConstrainQry { strChargeType = "自费", strDrugCode = "D2", bCheckYBApply = true, bCheckConstrain = true };
            // The message is preset to "x" to show that the call overwrites it with an empty
            // string.
            r = new IHDZFBLAndConstrain { clsListHospToMI = new IHDBZDMVSYBDMList(), strConstrainMsg = "x" };
            Assert.Equal(0, c.GetZFBLAndConstrain(q, ref r));
            Assert.False(r.bCheckDrug);
            Assert.False(r.bYBApply);
            Assert.False(r.bCheckConstrain);
            Assert.Equal("", r.strConstrainMsg);

            // 公费 is not in charge_type_dict, so the call returns 1 and leaves the nullable
            // bYBApply as null; the check flags are not set in this query.
            q = new IHDZFBLAndConstrainQry { strChargeType = "公费", strDrugCode = "D1" };
            r = new IHDZFBLAndConstrain { clsListHospToMI = new IHDBZDMVSYBDMList() };
            Assert.Equal(1, c.GetZFBLAndConstrain(q, ref r));
            Assert.False(r.bCheckDrug);
            Assert.Null(r.bYBApply);
            // Reusing q with a null charge type checks the parameter guard.
            q.strChargeType = null;
            Assert.Contains("strChargeType", T.Fault(() => c.GetZFBLAndConstrain(q, ref r)));
        }

        [Fact]
        public void Media_types_and_media_info()
        {
            // The integer media_code is returned as the number 2.
            Assert.Equal(2, Read("media_type_dict", "(serial_no, media_name, media_code, input_code) VALUES (1, 'FTP', 2, 'F')", (ref IHDMediaTypeList x) => C.GetMediaTypeList(ref x))[0].nMediaCode);
            T.Sql("DELETE FROM media_dict");
            T.Sql("INSERT INTO media_dict (media_name, media_type, host_name, port, user_name, user_pwd) VALUES ('M1', 'FTP', 'pacs', '21', 'u', 'p')");
            IHDMediaInfo m = null;
            // The media record is looked up by its name; host and connection fields come from the
            // same row.
            Assert.Equal(0, C.GetMediaInfoByMediaName("M1", ref m));
            Assert.Equal("pacs", m.strHostName);
            // An unknown media name returns 1; an empty name faults instead.
            Assert.Equal(1, C.GetMediaInfoByMediaName("M2", ref m));
            Assert.Contains("strMediaName", T.Fault(() => C.GetMediaInfoByMediaName("", ref m)));
        }
    }
}
