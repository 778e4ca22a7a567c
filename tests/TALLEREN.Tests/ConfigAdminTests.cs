/*
 * Exercises the configuration and system-policy services. Each test clears and fills the
 * dictionary tables it reads with SQL, calls the service through a contract client, and checks
 * return codes, filled ref values and fault texts. As in the charge tests, 0 means rows were
 * found, 1 means none, and an empty or null required argument is expected to fail with a fault
 * naming the parameter. Scalar reads the database over its own connection to confirm what the
 * write operations stored. Expected orders often differ from insert orders, so the assertions also
 * pin down how each list is sorted.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;
using Npgsql;
using TALLEREN.DataModel;
using TALLEREN.IService;
using TALLEREN.Service;
using Xunit;

namespace TALLEREN.Tests
{
    /// <summary>
    /// Same collection as the charge tests, so these run one at a time with them; both sets rewrite
    /// dept_dict and price_list.
    /// </summary>
    [Collection("host")]
    public class ConfigAdminTests
    {
        /// <summary>
        /// Opens a separate connection with the TALLEREN connection string from the application
        /// configuration and returns the first column of the first row. PostgreSQL returns COUNT(*)
        /// as bigint, which is why the assertion compares with 1L.
        /// </summary>
        private static object Scalar(string strSql)
        {
            using (NpgsqlConnection c = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["TALLEREN"].ConnectionString))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(strSql, c))
                {
                    return cmd.ExecuteScalar();
                }
            }
        }

        private static IConfigAdminService Config()
        {
            return T.Client<IConfigAdminService>(typeof(ConfigAdminService));
        }

        [Fact]
        public void ConfigAdmin_depts_wards_and_operating_rooms()
        {
            T.Sql("DELETE FROM dept_dict; DELETE FROM dept_vs_ward; DELETE FROM exam_class_vs_dept; DELETE FROM lab_sheet_master; DELETE FROM operating_room");
            T.Sql("INSERT INTO dept_dict (dept_code, dept_name, clinic_attr, outp_or_inp, input_code) VALUES"
                + " ('01', 'Internal', 0, 1, 'NK'), ('02', 'Surgery', 0, 1, 'WK'), ('03', 'Radiology', 1, 2, 'FS'), ('04', 'Lab', 1, 2, 'JY'), ('W1', 'Ward 1', 2, 1, 'BQ')");
            T.Sql("INSERT INTO dept_vs_ward (dept_code, ward_code) VALUES ('01', 'W1'), ('02', 'W1')");
            T.Sql("INSERT INTO exam_class_vs_dept (exam_class, exam_sub_class, dept_code) VALUES ('CT', 'Head', '03'), ('MR', NULL, '01')");
            T.Sql("INSERT INTO lab_sheet_master (lab_sheet_id, sheet_title, class_name, dept_code) VALUES ('L1', 'Blood', 'Routine', '04')");
            T.Sql("INSERT INTO operating_room (dept_code, room_no, available) VALUES ('02', 'R2', true), ('02', 'R1', false)");
            IConfigAdminService c = Config();

            IHDDeptInfoList depts = new IHDDeptInfoList();
            IHDDeptQry q = new IHDDeptQry();
            // Exam class CT maps only to department 03, whose clinic_attr of 1 is expected as
            // ASSIST_CLINICAL.
            q.strExamClass = "CT";
            Assert.Equal(0, c.GetExamDeptList(q, ref depts));
            Assert.Equal("03", Assert.Single(depts).strDeptCode);
            Assert.Equal(IHDEnumDeptClinicAttr.ASSIST_CLINICAL, depts[0].eClinicAttr);
            // No CT row has sub class Body, so the result is 1.
            q.strExamSubClass = "Body";
            depts = new IHDDeptInfoList();
            Assert.Equal(1, c.GetExamDeptList(q, ref depts));

            depts = new IHDDeptInfoList();
            // Lab departments come from lab_sheet_master, which names only 04.
            Assert.Equal(0, c.GetLabDeptList(ref depts));
            Assert.Equal("Lab", Assert.Single(depts).strDeptName);
            depts = new IHDDeptInfoList();
            // Operating departments come from operating_room: 02 appears once even though it has
            // two rooms.
            Assert.Equal(0, c.GetOperateingDept(ref depts));
            Assert.Equal("02", Assert.Single(depts).strDeptCode);
            depts = new IHDDeptInfoList();
            // dept_vs_ward lists 01 and 02 under W1.
            Assert.Equal(0, c.GetDeptListByWardCode("W1", ref depts));
            Assert.Equal(new[] { "01", "02" }, depts.ConvertAll(d => d.strDeptCode));
            Assert.Contains("strWardCode", T.Fault(() => c.GetDeptListByWardCode("", ref depts)));

            string strWard = null;
            Assert.Equal(0, c.GetWardCodeByDeptCode("02", ref strWard));
            Assert.Equal("W1", strWard);
            // Department 03 has no ward row, so the result is 1.
            Assert.Equal(1, c.GetWardCodeByDeptCode("03", ref strWard));
            LANNEVELStrGroupCodeList codes = new LANNEVELStrGroupCodeList();
            Assert.Equal(0, c.GetDeptCodeByWardCode("W1", ref codes));
            Assert.Equal(new[] { "01", "02" }, codes.ToArray());

            IHDOperatingRoomList rooms = new IHDOperatingRoomList();
            IHDOperatingRoomQry rq = new IHDOperatingRoomQry();
            rq.strDeptCode = "02";
            // Rooms are sorted by room number, R1 before R2, though inserted the other way round,
            // and carry the joined department name.
            Assert.Equal(0, c.GetOperatingRoomList(rq, ref rooms));
            Assert.Equal(new[] { "R1", "R2" }, rooms.ConvertAll(r => r.strRoomNo));
            Assert.Equal("Surgery", rooms[0].strDeptName);
            // Filtering to available rooms leaves R2.
            rq.bAvailable = true;
            rooms = new IHDOperatingRoomList();
            Assert.Equal(0, c.GetOperatingRoomList(rq, ref rooms));
            Assert.True(Assert.Single(rooms).bAvailable);
        }

        [Fact]
        public void ConfigAdmin_exam_classes_items_and_lab_dictionaries()
        {
            T.Sql("DELETE FROM exam_class_dict; DELETE FROM other_exam_class_dict; DELETE FROM exam_subclass_dict; DELETE FROM exam_rpt_pattern;"
                + " DELETE FROM lab_sheet_master; DELETE FROM speciman_dict");
            IConfigAdminService c = Config();
            LANNEVELExamClassList classes = new LANNEVELExamClassList();
            // The tables are empty at this point, so the result is 1.
            Assert.Equal(1, c.GetOtherExamClassList(ref classes));
            T.Sql("INSERT INTO exam_class_dict (serial_no, exam_class_code, exam_class_name, input_code) VALUES (2, 'MR', 'MRI', 'MR'), (1, 'CT', 'CT scan', 'CT')");
            T.Sql("INSERT INTO other_exam_class_dict (serial_no, other_class_code, other_class_name, input_code) VALUES (1, 'E', 'ECG', 'XD')");
            T.Sql("INSERT INTO exam_subclass_dict (serial_no, exam_class_name, exam_sub_class_name, input_code) VALUES (1, 'CT', 'Head', 'TB'), (2, 'CT', 'Chest', 'XB'), (1, 'MR', 'Knee', 'XG')");
            T.Sql("INSERT INTO exam_rpt_pattern (exam_class, exam_sub_class, desc_item, desc_name, description, descrtption_code, input_code) VALUES ('CT', 'Head', 'i', 'n', 'Head plain', 'C01', 'TP'), ('CT', 'Chest', 'i', 'n', 'Chest plain', 'C02', 'XP'),"
                + " ('MR', 'Knee', 'i', 'n', 'Knee', 'M01', 'XG'), ('CT', 'Head', 'i', 'n', 'Head plain', 'M01', 'TP')");

            classes = new LANNEVELExamClassList();
            // Sorted by serial_no: CT (1) before MR (2).
            Assert.Equal(0, c.GetExamClassList(ref classes));
            Assert.Equal(new[] { "CT", "MR" }, classes.ConvertAll(x => x.strExamClassCode));
            classes = new LANNEVELExamClassList();
            // The classes from exam_class_dict come first, followed by the other_exam_class_dict
            // row, whose code and name fill the same fields.
            Assert.Equal(0, c.GetOtherExamClassList(ref classes));
            Assert.Equal(new[] { "CT", "MR", "E" }, classes.ConvertAll(x => x.strExamClassCode));
            Assert.Equal("ECG", classes[2].strExamClassName);

            LANNEVELExamSubClassList subs = new LANNEVELExamSubClassList();
            // CT's sub classes come in serial_no order; MR's Knee is excluded.
            Assert.Equal(0, c.GetExamSubClassList("CT", ref subs));
            Assert.Equal(new[] { "Head", "Chest" }, subs.ConvertAll(x => x.strExamSubClassName));
            Assert.Contains("strExamClass", T.Fault(() => c.GetExamSubClassList(null, ref subs)));

            LANNEVELExamItemList items = new LANNEVELExamItemList();
            // Class plus sub class picks C02 alone.
            Assert.Equal(0, c.GetExamItemList("CT", "Chest", ref items));
            Assert.Equal("C02", Assert.Single(items).strDescrtptionCode);
            items = new LANNEVELExamItemList();
            // A null sub class drops that filter, returning all three CT rows, including both Head
            // rows.
            Assert.Equal(0, c.GetExamItemList("CT", null, ref items));
            Assert.Equal(3, items.Count);
            IHDDictList dict = new IHDDictList();
            Assert.Equal(0, c.GetExamItemListByExamClass("MR", ref dict));
            Assert.Equal("Knee", Assert.Single(dict).strItemName);

            string[] aryClass = null, arySub = null;
            // Code M01 appears under MR/Knee and CT/Head, and the two arrays are filled pairwise.
            Assert.Equal(0, c.GetExamClassAndSubClassList("M01", ref aryClass, ref arySub));
            Assert.Equal(new[] { "CT", "MR" }, aryClass);
            Assert.Equal(new[] { "Head", "Knee" }, arySub);
            string strClass = null, strSub = null;
            Assert.Equal(0, c.GetExamClassAndSubClass("C02", ref strClass, ref strSub));
            Assert.Equal("CT/Chest", strClass + "/" + strSub);
            // An unknown code gives result 1.
            Assert.Equal(1, c.GetExamClassAndSubClass("X9", ref strClass, ref strSub));
            // The arrays stay aligned with the input: unmatched X9 gives null, and the result is
            // still 0 because another code matches. Only when every code is unmatched is the
            // result 1.
            Assert.Equal(0, c.GetExamClassAndSubClassAry(new[] { "C01", "X9" }, ref aryClass, ref arySub));
            Assert.Equal(new[] { "CT", null }, aryClass);
            Assert.Equal(1, c.GetExamClassAndSubClassAry(new[] { "X9" }, ref aryClass, ref arySub));
            Assert.Contains("aryExamCode", T.Fault(() => c.GetExamClassAndSubClassAry(null, ref aryClass, ref arySub)));

            // L3 belongs to department 05, and L2 is inserted before L1.
            T.Sql("INSERT INTO lab_sheet_master (lab_sheet_id, sheet_title, class_name, dept_code) VALUES ('L2', 'Liver', 'Bio', '04'), ('L1', 'Blood', 'Routine', '04'), ('L3', 'Urine', 'Routine', '05')");
            T.Sql("INSERT INTO speciman_dict (serial_no, speciman_code, speciman_name, input_code, dept_code) VALUES (2, 'S2', 'Urine', 'NY', '05'), (1, 'S1', 'Blood', 'XY', '04')");
            LANNEVELLabSheetList sheets = new LANNEVELLabSheetList();
            // Only department 04's sheets come back, sorted by sheet id.
            Assert.Equal(0, c.GetLabSheetList("04", ref sheets));
            Assert.Equal(new[] { "L1", "L2" }, sheets.ConvertAll(x => x.strLabSheetID));
            Assert.Contains("strDeptID", T.Fault(() => c.GetLabSheetList("", ref sheets)));
            LANNEVELSpecimanList specs = new LANNEVELSpecimanList();
            // An empty query returns every specimen in serial_no order.
            Assert.Equal(0, c.GetSpecimanList(new IHDSpecimanQry(), ref specs));
            Assert.Equal(new[] { "S1", "S2" }, specs.ConvertAll(x => x.strSpecimanCode));
            IHDSpecimanQry sq = new IHDSpecimanQry();
            // Filtering to department 05 leaves Urine.
            sq.strDeptCode = "05";
            specs = new LANNEVELSpecimanList();
            Assert.Equal(0, c.GetSpecimanList(sq, ref specs));
            Assert.Equal("Urine", Assert.Single(specs).strSpecimanName);
        }

        [Fact]
        public void ConfigAdmin_charge_types_clinic_items_and_current_prices()
        {
            T.Sql("DELETE FROM charge_type_vs_identity; DELETE FROM clinic_vs_charge; DELETE FROM price_list; DELETE FROM charge_price_schedule; DELETE FROM clinic_item_name_dict");
            T.Sql("INSERT INTO charge_type_vs_identity (identity, charge_type) VALUES ('Staff', 'Self'), ('Staff', 'Insured'), ('Farmer', 'Rural')");
            T.Sql("INSERT INTO price_list (item_class, item_code, item_name, item_spec, units, price, start_date, stop_date, prefer_price, performed_by) VALUES"
                + " ('E', 'E1', 'Scan', '1', 'time', 100, '2020-01-01', NULL, 80, '03'), ('E', 'E1', 'Scan', '2', 'time', 150, '2020-01-01', NULL, 120, '03'),"
                + " ('E', 'E1', 'Scan', '1', 'time', 90, '2010-01-01', '2020-01-01', NULL, NULL), ('A', 'D1', 'Drug', '1', 'box', 10, '2020-01-01', NULL, NULL, NULL)");
            T.Sql("INSERT INTO charge_price_schedule (charge_type, price_coeff_numerator, price_coeff_denominator) VALUES ('Insured', 1, 2)");
            T.Sql("INSERT INTO clinic_vs_charge (clinic_item_class, clinic_item_code, charge_item_no, charge_item_class, charge_item_code, charge_item_spec, amount, units) VALUES (68, 'X1', 2, 65, 'D1', '1', 1, 'box'), (68, 'X1', 1, 69, 'E1', '1', 1, 'time'), (68, 'X2', 1, 69, 'E1', '9', 1, 'time')");
            T.Sql("INSERT INTO clinic_item_name_dict (clinic_item_class, item_name, item_code, input_code, std_indicator) VALUES (68, 'CT head', 'X1', 'CTT', 1), (68, 'Head CT', 'X1', 'TCT', 0), (67, 'Blood', 'L1', 'XCG', 1)");
            IConfigAdminService c = Config();

            List<string> types = new List<string>();
            // Identity Staff has two charge types, expected Insured before Self.
            Assert.Equal(0, c.GetChargeTypeByIdentity("Staff", ref types));
            Assert.Equal(new[] { "Insured", "Self" }, types);
            Assert.Contains("strIdentity", T.Fault(() => c.GetChargeTypeByIdentity(null, ref types)));

            LANNEVELClinicVSChargeList vs = new LANNEVELClinicVSChargeList();
            // X1 maps to two charge items in charge_item_no order, E1 (1) then D1 (2). Name and
            // basic price come from the current spec-1 price rows, scaled by the Insured
            // coefficient 1/2: E1 gives 100 × 1 / 2 = 50 and D1 gives 10 × 1 / 2 = 5.
            Assert.Equal(0, c.GetClinicVSCharge("Insured", IHDEnumClinicItemClass.EXAMINATION, "X1", ref vs));
            Assert.Equal(new[] { "E1", "D1" }, vs.ConvertAll(x => x.strChargeItemCode));
            Assert.Equal("Scan", vs[0].strItemName);
            Assert.Equal(100, vs[0].dBasicPrice);
            Assert.Equal(50, vs[0].dPriceout);
            Assert.Equal(5, vs[1].dPriceout);
            vs = new LANNEVELClinicVSChargeList();
            // X2 maps to E1 spec 9, which has no price, so the row comes back with out price 0 and
            // result 1.
            Assert.Equal(1, c.GetClinicVSCharge("Insured", IHDEnumClinicItemClass.EXAMINATION, "X2", ref vs));
            Assert.Equal(0, Assert.Single(vs).dPriceout);
            // X9 has no mapping, so the result is 1.
            Assert.Equal(1, c.GetClinicVSCharge("Insured", IHDEnumClinicItemClass.EXAMINATION, "X9", ref vs));

            IHDChargeItemPriceList prices = new IHDChargeItemPriceList();
            // Self has no schedule row, so the out prices equal the current prices 100 and 150;
            // the stopped 90 row is excluded.
            Assert.Equal(0, c.GetCurrentPriceList("Self", IHDEnumChargeItemClass.TREATMENT, "E1", ref prices));
            Assert.Equal(new double?[] { 100, 150 }, prices.ConvertAll(p => p.dPriceOut));
            prices = new IHDChargeItemPriceList();
            // E1 has no price row under the MEDICAL class.
            Assert.Equal(1, c.GetCurrentPriceList("Self", IHDEnumChargeItemClass.MEDICAL, "E1", ref prices));
            Assert.Contains("strItemCode", T.Fault(() => c.GetCurrentPriceList("Self", IHDEnumChargeItemClass.MEDICAL, "", ref prices)));

            IHDPriceItemList items = new IHDPriceItemList();
            // Current price rows for E1 in both specs, each with its performing department.
            Assert.Equal(0, c.GetPriceItemList(IHDEnumChargeItemClass.TREATMENT, "E1", ref items));
            Assert.Equal(new double?[] { 100, 150 }, items.ConvertAll(p => p.dPrice));
            Assert.Equal("03", items[0].strPerformBy);
            IHDPriceItemQry q = new IHDPriceItemQry();
            q.strItemCode = "E1";
            q.strItemSpec = "2";
            items = new IHDPriceItemList();
            // Spec 2 narrows the result to one row, whose prefer price is 120.
            Assert.Equal(0, c.GetPriceItemListBySpec(q, ref items));
            Assert.Equal(120, Assert.Single(items).dPreferPrice);
            IHDPriceItem item = new IHDPriceItem();
            // The same query for a single item returns price 150 for spec 2.
            Assert.Equal(0, c.GetPriceItem(q, ref item));
            Assert.Equal(150, item.dPrice);
            Assert.Equal(IHDEnumChargeItemClass.TREATMENT, item.eChargeItemClass);
            // Units of box do not match E1's 'time' rows, so the result is 1.
            q.strItemUnits = "box";
            Assert.Equal(1, c.GetPriceItem(q, ref item));

            IHDClinicItemList clinic = new IHDClinicItemList();
            LANNEVELClinicItemQry cq = new LANNEVELClinicItemQry();
            // The EXAMINATION class filter excludes the Blood row. Of the two X1 names, only the
            // one whose input code starts with C is expected.
            cq.eListClinicItemClass = new IHDClinicItemClassList { IHDEnumClinicItemClass.EXAMINATION };
            cq.strInputCode = "C";
            Assert.Equal(0, c.GetClinicItemList(cq, ref clinic));
            Assert.Equal("CT head", Assert.Single(clinic).strItemName);
            Assert.Equal(IHDEnumStdIndicator.STANDARD, clinic[0].eStdIndicator);
            cq.strInputCode = null;
            // Dropping the input code and asking for ALIAS rows returns the non-standard name.
            cq.eStdIndicator = IHDEnumStdIndicator.ALIAS;
            clinic = new IHDClinicItemList();
            Assert.Equal(0, c.GetClinicItemList(cq, ref clinic));
            Assert.Equal("Head CT", Assert.Single(clinic).strItemName);
        }

        [Fact]
        public void ConfigAdmin_staff_groups_clinic_index_and_drug_stock()
        {
            T.Sql("DELETE FROM staff_dict; DELETE FROM staff_vs_group; DELETE FROM staff_group_dict; DELETE FROM dept_dict; DELETE FROM clinic_index;"
                + " DELETE FROM drug_stock; DELETE FROM outer_coding_config");
            // User name LI belongs to e1 in department 01.
            T.Sql("INSERT INTO staff_dict (emp_no, dept_code, name, user_name) VALUES ('e1', '01', 'Li', 'LI')");
            T.Sql("INSERT INTO dept_dict (dept_code, dept_name, input_code) VALUES ('01', 'Internal', 'NK'), ('02', 'Surgery', 'WK'), ('W1', 'Ward 1', 'BQ')");
            T.Sql("INSERT INTO staff_group_dict (group_class, group_code, group_name, dept_code, ward_code) VALUES"
                + " ('Dept', 'G1', 'Team 1', '02', 'W1'), ('Dept', 'G2', 'Team 2', '01', NULL), ('Dept', 'G3', 'Team 3', '02', NULL)");
            IConfigAdminService c = Config();

            // Groups are saved by code for user LI; the order given here is not the order read
            // back.
            Assert.Equal(0, c.SaveStaffGroupList("LI", "Dept", new List<string> { "G3", "G1", "G2" }));
            // An unknown user name saves nothing and gives result 1.
            Assert.Equal(1, c.SaveStaffGroupList("NOBODY", "Dept", new List<string> { "G1" }));
            Assert.Contains("strGroupClass", T.Fault(() => c.SaveStaffGroupList("LI", "", new List<string>())));
            IHDGroupDeptInfo info = new IHDGroupDeptInfo();
            // The department comes from the user's own staff row, and the saved groups come back
            // as G2, G1, G3. G1's ward name comes from dept_dict's W1 row.
            Assert.Equal(0, c.GetUserGroupDeptInfo("LI", "Dept", ref info));
            Assert.Equal("Internal", info.strDeptName);
            Assert.Equal(new[] { "G2", "G1", "G3" }, info.clsListGroupInfo.ConvertAll(g => g.strGroupCode));
            Assert.Equal("Team 1/Ward 1", info.clsListGroupInfo[1].strGroupName + "/" + info.clsListGroupInfo[1].strWardName);
            IHDGroupDeptInfoList list = new IHDGroupDeptInfoList();
            // Saved groups are grouped by their own department: Internal holds G2, Surgery holds
            // G1 and G3, and G1 carries its ward code.
            Assert.Equal(0, c.GetDeptInfoList("LI", "Dept", ref list));
            Assert.Equal(new[] { "Internal", "Surgery" }, list.ConvertAll(g => g.strDeptName));
            Assert.Equal(new[] { "G1", "G3" }, list[1].clsListGroupInfo.ConvertAll(g => g.strGroupCode));
            Assert.Equal("W1", list[1].clsListGroupInfo[0].strWardCode);
            // Saving an empty list removes the user's groups, so the next listing finds none.
            Assert.Equal(0, c.SaveStaffGroupList("LI", "Dept", new List<string>()));
            list = new IHDGroupDeptInfoList();
            Assert.Equal(1, c.GetDeptInfoList("LI", "Dept", ref list));
            Assert.Contains("strUserName", T.Fault(() => c.GetUserGroupDeptInfo(null, "Dept", ref info)));

            T.Sql("INSERT INTO clinic_index (clinic_label, clinic_dept, clinic_name, time_desc) VALUES ('IM-AM', '01', 'IM', 'AM'), ('IM-PM', '01', 'IM', 'PM')");
            // D2 is stocked twice in S1.
            T.Sql("INSERT INTO drug_stock (storage, drug_code, drug_name, input_code) VALUES ('S1', 'D2', 'Aspirin', 'ASP'), ('S1', 'D2', 'Aspirin', 'ASP'), ('S2', 'D3', 'X', 'X')");
            IHDDictAndLength dl = new IHDDictAndLength();
            // There is no outer_coding_config row yet, so the result is 1 even though clinic_index
            // has rows.
            Assert.Equal(1, c.GetClinicIndexDeptInfo(ref dl));
            T.Sql("INSERT INTO outer_coding_config (dict_name, outer_code_length) VALUES ('dept_dict', 4), ('PRICE_ITEM_NAME_DICT', 6)");
            dl = new IHDDictAndLength();
            // The length comes from the dept_dict row, and the two clinic_index rows of department
            // 01 give one department entry.
            Assert.Equal(0, c.GetClinicIndexDeptInfo(ref dl));
            Assert.Equal(4, dl.nOuterCodeLength);
            Assert.Equal("Internal", Assert.Single(dl.clsListDict).strItemName);
            dl = new IHDDictAndLength();
            // The length comes from the PRICE_ITEM_NAME_DICT row; the two identical D2 rows give
            // one entry, and S2's D3 is excluded.
            Assert.Equal(0, c.GetDrugStockInfo("S1", ref dl));
            Assert.Equal(6, dl.nOuterCodeLength);
            Assert.Equal("D2", Assert.Single(dl.clsListDict).strItemCode);
            Assert.Contains("strStorage", T.Fault(() => c.GetDrugStockInfo("", ref dl)));
            IHDClinicIndexList idx = new IHDClinicIndexList();
            // Department 01's sessions come back in order, AM then PM.
            Assert.Equal(0, c.GetClinicIndexInfo("01", ref idx));
            Assert.Equal(new[] { "AM", "PM" }, idx.ConvertAll(x => x.strTimeDesc));
        }

        [Fact]
        public void ConfigAdmin_updates_information_local_hospital_and_sketch_index()
        {
            T.Sql("DELETE FROM app_update; DELETE FROM app_update_patch; DELETE FROM update_history; DELETE FROM app_update_info; DELETE FROM information; DELETE FROM sketch_class_index");
            T.Sql("INSERT INTO app_update (app_name, new_ver, package_path, update_date) VALUES ('EMR', '1.1', '/pkg/1.1', '2026-01-01'), ('EMR', '1.2', '/pkg/1.2', '2026-02-01')");
            IConfigAdminService c = Config();
            string strNewVer = null, strPath = null;
            // From 1.1, the newest row, 1.2, is offered with its package path.
            Assert.True(c.IsUpdateAvailable("EMR", "1.1", ref strNewVer, ref strPath));
            Assert.Equal("1.2 /pkg/1.2", strNewVer + " " + strPath);
            // An app already at 1.2, or an app with no rows, gets false.
            Assert.False(c.IsUpdateAvailable("EMR", "1.2", ref strNewVer, ref strPath));
            Assert.False(c.IsUpdateAvailable("LIS", "1.0", ref strNewVer, ref strPath));
            Assert.Contains("strAppName", T.Fault(() => c.IsUpdateAvailable(null, "1.0", ref strNewVer, ref strPath)));

            Assert.True(c.LogUpdateResult("EMR", "1.1", "1.2"));
            // The history row is read back directly: the expected client address is the loopback
            // one the local test client connects from, and update_date must be set.
            Assert.Equal("127.0.0.1", Scalar("SELECT client_ip FROM update_history WHERE app_name = 'EMR' AND old_ver = '1.1' AND new_ver = '1.2' AND update_date IS NOT NULL"));
            Assert.Contains("strNewVer", T.Fault(() => c.LogUpdateResult("EMR", "1.1", null)));

            // EMR has rows for role_class 1 and 3, and the LIS row is dropped by the app filter.
            T.Sql("INSERT INTO app_update_info (app_name, role_class, update_info) VALUES ('EMR', 1, 'for outpatient doctors'), ('EMR', 3, 'for inpatient doctors'), ('LIS', 1, 'x')");
            T.Sql("INSERT INTO information (app_name, role_class, title, content, content_type) VALUES ('EMR', 3, 'Notice', 'Body', 2)");
            IHDAppUpdateInfoQry uq = new IHDAppUpdateInfoQry();
            uq.strAppName = "EMR";
            IHDAppUpdateInfoList infos = new IHDAppUpdateInfoList();
            // Without a role filter both EMR rows come back.
            Assert.Equal(0, c.GetUpdateInfo(uq, ref infos));
            Assert.Equal(2, infos.Count);
            // The IN_DOCTOR filter keeps the role_class 3 row.
            uq.eRoleClass = IHDEnumRoleClass.IN_DOCTOR;
            infos = new IHDAppUpdateInfoList();
            Assert.Equal(0, c.GetUpdateInfo(uq, ref infos));
            Assert.Equal("for inpatient doctors", Assert.Single(infos).strUpdateInfo);
            IHDInformationQry iq = new IHDInformationQry();
            iq.eRoleClass = IHDEnumRoleClass.IN_DOCTOR;
            IHDInformationList news = new IHDInformationList();
            Assert.Equal(0, c.GetInformation(iq, ref news));
            // content_type 2 is expected as FTP_PATH.
            Assert.Equal(IHDEnumContentType.FTP_PATH, Assert.Single(news).eContentType);
            iq.strAppName = "LIS";
            // There is no information row for LIS, so the result is 1.
            Assert.Equal(1, c.GetInformation(iq, ref news));

            string h = null, n = null, v = null;
            Assert.Equal(0, c.GetLocalHospital(ref h, ref n, ref v));
            Assert.Equal("0001/TALLEREN Hospital", h + "/" + n);

            byte[] content = null;
            // The table is empty, so the result is 1.
            Assert.Equal(1, c.GetSketchClassIndex(ref content));
            Assert.Equal(0, c.SaveSketchClassIndex(new byte[] { 1, 2, 3 }));
            // A second save replaces the content rather than adding a row, as the count below
            // confirms.
            Assert.Equal(0, c.SaveSketchClassIndex(new byte[] { 4, 5 }));
            Assert.Equal(0, c.GetSketchClassIndex(ref content));
            Assert.Equal(new byte[] { 4, 5 }, content);
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM sketch_class_index"));
            Assert.Contains("content", T.Fault(() => c.SaveSketchClassIndex(null)));
        }

        [Fact]
        public void SystemPolicy_switches_modes_and_intervals()
        {
            // The table is emptied first to check results when no policy is set.
            T.Sql("DELETE FROM system_policy");
            ISystemPolicyService c = T.Client<ISystemPolicyService>(typeof(SystemPolicyService));
            bool b = true;
            int n = 7;
            // Without a row the result is 1 and the ref value is left as passed: b stays true and
            // n stays 7.
            Assert.Equal(1, c.GetDoctorAcrossDeptSwitch(ref b));
            Assert.True(b);
            Assert.Equal(1, c.GetActTempInterval(ref n));
            Assert.Equal(7, n);
            T.Sql("INSERT INTO system_policy (policy_name, policy_value) VALUES ('DOCTOR_ACROSS_DEPT', '0'), ('NURSE_ACROSS_WARD', '1'), ('OTHER_PLACE_TREAT', '1'),"
                + " ('COMPUTER_POSITION_RESTRICT', '0'), ('SAVE_MARK_MODE', '14'), ('COMPUTER_VALIDATE_MODE', '53'), ('USER_VALID_MODE', '4'),"
                + " ('ACT_TEMP_INTERVAL', '30'), ('ACT_BACKUP_INTERVAL', '60'), ('THREAD_SLEEP_TIME', '500')");
            // A stored '0' reads as false and '1' as true.
            Assert.Equal(0, c.GetDoctorAcrossDeptSwitch(ref b));
            Assert.False(b);
            Assert.Equal(0, c.GetNurseAcrossWardSwitch(ref b));
            Assert.True(b);
            // b is reset so the next call has to set it to true itself.
            b = false;
            Assert.Equal(0, c.GetRemoteMedicalOperationSwitch(ref b));
            Assert.True(b);
            Assert.Equal(0, c.GetComputerPositionRestrictSwitch(ref b));
            Assert.False(b);
            IHDEnumSaveMarkModeList marks = new IHDEnumSaveMarkModeList();
            // The assertions set what each stored mode value yields: '14' gives INSERT and SELECT,
            // '53' gives MachineNameValidate and MAC_ADDRESS, and '4' gives DB_MULTIUSER.
            Assert.Equal(0, c.GetSaveMarkSwitch(ref marks));
            Assert.Equal(new[] { IHDEnumSaveMarkMode.INSERT, IHDEnumSaveMarkMode.SELECT }, marks.ToArray());
            IHDEnumComputerValidList valid = new IHDEnumComputerValidList();
            Assert.Equal(0, c.GetComputerValidateMode(ref valid));
            Assert.Equal(new[] { IHDEnumComputerValid.MachineNameValidate, IHDEnumComputerValid.MAC_ADDRESS }, valid.ToArray());
            IHDEnumUserValidMode mode = IHDEnumUserValidMode.DOMAIN_MULTIUSER;
            Assert.Equal(0, c.GetUserValidateMode(ref mode));
            Assert.Equal(IHDEnumUserValidMode.DB_MULTIUSER, mode);
            // The interval values come back as the stored numbers.
            Assert.Equal(0, c.GetActTempInterval(ref n));
            Assert.Equal(30, n);
            Assert.Equal(0, c.GetActBackupInterval(ref n));
            Assert.Equal(60, n);
            Assert.Equal(0, c.GetThreadSleepTime(ref n));
            Assert.Equal(500, n);
            valid = null;
            // A null ref list is rejected with a fault naming it.
            Assert.Contains("clsListComputerValid", T.Fault(() => c.GetComputerValidateMode(ref valid)));
        }
    }
}
