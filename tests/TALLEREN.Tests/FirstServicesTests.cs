/*
 * Tests four more services: prescription classes, dictionary sync, doctor staff queries with drug
 * scale, and the outpatient wait queue. Each test seeds or writes its own tables, calls the
 * service through its interface and checks return codes, ref outputs and written rows. The checked
 * calls return 0 on success and 1 for an empty table, an unknown job and the visit-3 update.
 * Missing required input fails with text naming the field.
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
    /// Shares the host collection with DrugTests, so the two classes' table writes never overlap.
    /// </summary>
    [Collection("host")]
    public class FirstServicesTests
    {
        [Fact]
        public void TemplateAdmin_lists_prescription_classes_and_fails_on_none()
        {
            T.Sql("DELETE FROM outp_presc_class");
            ITemplateAdminService c = T.Client<ITemplateAdminService>(typeof(TemplateAdminService));
            IHDOutpPrescClassList list = new IHDOutpPrescClassList();
            // An empty table returns 1.
            Assert.Equal(1, c.GetOutpPrescClass(ref list));
            T.Sql("INSERT INTO outp_presc_class VALUES ('2', 'ZY', '中药', NULL), ('1', 'XY', '西药', 'm')");
            Assert.Equal(0, c.GetOutpPrescClass(ref list));
            // Rows go in as class 2 then 1 but come back ordered 1, 2.
            Assert.Equal(new[] { "1", "2" }, list.ConvertAll(x => x.strPrescClass));
            Assert.Equal("西药", list[0].strPrescName);
        }

        [Fact]
        public void DataSync_reads_and_replaces_a_dictionary_and_refuses_unknown_tables()
        {
            IDataSyncService c = T.Client<IDataSyncService>(typeof(DataSyncService));
            DictInfoList rows = new DictInfoList();
            // Each row is an object array in column order: code, name and a third value that may
            // be NULL.
            rows.Add(new object[] { "A1", "Ward A", "g1" });
            rows.Add(new object[] { "B2", "Ward B", null });
            Assert.Equal(0, c.UpdateDictInfo("dept_dict", rows));
            DictInfoList read = new DictInfoList();
            // The table name matches regardless of case.
            Assert.Equal(0, c.GetDictInfo("DEPT_DICT", ref read));
            // Only the two rows sent come back, so the update replaced whatever dept_dict held
            // before, rows seeded by other tests included.
            Assert.Equal(2, read.Count);
            Assert.Equal("Ward B", read.Find(r => (string)r[0] == "B2")[1]);
            // The NULL third column reads back as null.
            Assert.Null(read.Find(r => (string)r[0] == "B2")[2]);
            // Sent back as read: the NULLs of its integer columns go in too.
            Assert.Equal(0, c.UpdateDictInfo("dept_dict", read));
            Assert.Contains("strTableName", T.Fault(() => c.GetDictInfo("no_such_table", ref read)));
            // A name with SQL appended is refused by the same table-name check as an unknown name.
            Assert.Contains("strTableName", T.Fault(() => c.UpdateDictInfo("dept_dict; DROP TABLE x", rows)));
        }

        [Fact]
        public void Doctor_staff_queries_and_drug_scale()
        {
            T.Sql("DELETE FROM staff_dict; DELETE FROM staff_vs_group; DELETE FROM staff_group_class_dict; DELETE FROM inp_bill_detail");
            T.Sql("INSERT INTO staff_dict (emp_no, name, job, title) VALUES ('d1', 'Li', '医生', '主任'), ('d2', 'Wang', '医生', '住院'), ('n1', 'Zhao', '护士', NULL)");
            // Each doctor sits in a 医疗组 group of its own, G1 or G2; the nurse is in N1 of 护理组.
            T.Sql("INSERT INTO staff_vs_group VALUES ('医疗组', 'G1', 'd1'), ('医疗组', 'G2', 'd2'), ('护理组', 'N1', 'n1')");
            // Inserted with numbers 2 and 1, yet 医疗组 (1) is listed first.
            T.Sql("INSERT INTO staff_group_class_dict VALUES (2, '护理组'), (1, '医疗组')");
            IDoctorService c = T.Client<IDoctorService>(typeof(DoctorService));

            IHDStaffList staff = new IHDStaffList();
            LANNEVELStaffQryInfo q = new LANNEVELStaffQryInfo();
            q.strGroupClass = "医疗组";
            q.strListGroupCode = new LANNEVELStrGroupCodeList();
            q.strListGroupCode.Add("G2");
            Assert.Equal(0, c.GetStaffList(q, ref staff));
            // Class 医疗组 with group G2 leaves d2 alone, with its group code filled in.
            Assert.Equal("d2", Assert.Single(staff).strEmpNO);
            Assert.Equal("G2", staff[0].strGroupCode);

            staff = new IHDStaffList();
            Assert.Equal(0, c.GetStaffListByJob("医生", ref staff));
            Assert.Equal(2, staff.Count);
            staff = new IHDStaffList();
            // No staff has job 药师, so the call returns 1.
            Assert.Equal(1, c.GetStaffListByJob("药师", ref staff));
            Assert.Contains("strJob", T.Fault(() => c.GetStaffListByJob("", ref staff)));

            IHDStaffGroupClassList groups = new IHDStaffGroupClassList();
            Assert.Equal(0, c.GetStaffGroupClassList(ref groups));
            Assert.Equal("医疗组", groups[0].strGroupClass);

            // Doctor d1 has A 30 and E 70 in range; d2 has A 50 in range plus a 2025 row of class
            // A.
            T.Sql("INSERT INTO inp_bill_detail (item_class, ordered_by, doctor, costs, billing_date_time) VALUES"
                + " ('A', '0101', 'd1', 30, '2026-01-05'), ('E', '0101', 'd1', 70, '2026-01-06'), ('A', '0101', 'd2', 50, '2026-01-07'), ('A', '0101', 'd2', 99, '2025-01-07')");
            IHDDrugScaleList scale = new IHDDrugScaleList();
            IHDSearchDrugScaleQry s = new IHDSearchDrugScaleQry();
            s.eOutpOrInp = IHDEnumDeptOutpOrInp.INP;
            s.dtStartDate = new DateTime(2026, 1, 1);
            s.nSearchDeptOrDoctor = 1;
            // With nSearchDeptOrDoctor 1 the results are per doctor.
            Assert.Equal(0, c.GetDoctorDrugScaleList(s, ref scale));
            Assert.Equal(2, scale.Count);
            // Scale is class-A cost over all cost: d1 is 30 / 100 = 0.3, and d2 is 50 / 50 = 1.0.
            Assert.Equal(0.3, scale.Find(x => x.strDoctor == "d1").lDrugScale.Value, 6);
            Assert.Equal(1.0, scale.Find(x => x.strDoctor == "d2").lDrugScale.Value, 6);
            s.eOutpOrInp = null;
            // A null outpatient or inpatient flag is refused by field name.
            Assert.Contains("eOutpOrInp", T.Fault(() => c.GetDoctorDrugScaleList(s, ref scale)));
        }

        [Fact]
        public void WaitQueue_counts_lists_updates_and_registers_a_consultation()
        {
            T.Sql("DELETE FROM outp_wait_queue; DELETE FROM clinic_master; DELETE FROM pat_master_index; DELETE FROM pats_in_hospital");
            DateTime day = new DateTime(2026, 3, 2);
            // Clinic IM has visits 1 (P1, doctor d1, queue_sequence 2) and 2 (P2, no doctor,
            // queue_sequence 1); visit 3 is in SK.
            T.Sql("INSERT INTO outp_wait_queue (visit_date, visit_no, patient_id, name, clinic_label, doctor, queue_sequence, state) VALUES"
                + " (@p0, 1, 'P1', 'Li', 'IM', 'd1', 2, 50), (@p0, 2, 'P2', 'Wang', 'IM', NULL, 1, 49), (@p0, 3, 'P3', 'Zhao', 'SK', NULL, 3, 50)", day);
            // Only visit 2 has a clinic_master row, the source of age 40 below.
            T.Sql("INSERT INTO clinic_master (visit_date, visit_no, patient_id, sex, age) VALUES (@p0, 2, 'P2', 'F', 40)", day);
            IWaitQueueAdminService c = T.Client<IWaitQueueAdminService>(typeof(WaitQueueAdminService));

            IHDWaitQueueQry q = new IHDWaitQueueQry();
            q.strListClinicLabel = new List<string> { "IM" };
            int n = 0;
            Assert.Equal(0, c.GetWaitQueueNum(q, ref n));
            // Counting clinic IM alone gives visits 1 and 2.
            Assert.Equal(2, n);
            IHDWaitQueueInfoList list = new IHDWaitQueueInfoList();
            Assert.Equal(0, c.GetWaitQueueInfo(q, ref list));
            // P2 leads the list although its visit number is the higher one, in line with its
            // queue_sequence of 1.
            Assert.Equal("P2", list[0].strPatientID);
            Assert.Equal(40, list[0].nAge);
            Assert.Equal(IHDEnumWaitQueueState.HOUZHEN, list[0].eState);

            IHDWaitQueueInfo info = new IHDWaitQueueInfo();
            info.dtVisitDate = day;
            info.nVisitNO = 2;
            info.strDoctor = "d9";
            info.eState = IHDEnumWaitQueueState.JIUZHEN;
            Assert.Equal(0, c.UpdateWaitQueueInfo(info));
            q.strDoctor = "d9";
            Assert.Equal(0, c.GetWaitQueueNum(q, ref n));
            // Visit 2 now has doctor d9, so IM with doctor d9 counts 1.
            Assert.Equal(1, n);
            info.nVisitNO = 3;
            // The same update for visit 3 returns 1.
            Assert.Equal(1, c.UpdateWaitQueueInfo(info));
            info.nVisitNO = null;
            // A null visit number is refused by field name.
            Assert.Contains("clsWaitQueueInfo.nVisitNO", T.Fault(() => c.UpdateWaitQueueInfo(info)));

            T.Sql("INSERT INTO pat_master_index (patient_id, name, sex, identity, name_phonetic, unit_in_contract) VALUES ('P7', 'Sun', 'M', 'ST', 'SUN', 'U1')");
            IHDClinicMaster m = new IHDClinicMaster();
            m.strPatientID = "P7";
            m.strDoctor = "d1";
            Assert.Equal(0, c.SaveClinicMaster(m));
            // The saved row copies name and contract unit from pat_master_index and is dated today
            // as a 科间会诊 registration with status 2 and pay way 1.
            Assert.Equal(1, T.Sql("UPDATE clinic_master SET symptom = 'x' WHERE patient_id = 'P7' AND name = 'Sun' AND unit_in_contract = 'U1'"
                + " AND clinic_type = '科间会诊' AND registeration_status = 2 AND pay_way = '1' AND visit_date = CURRENT_DATE"));
            m.strPatientID = "";
            // An empty patient ID is refused by field name.
            Assert.Contains("clsClinicMaster.strPatientID", T.Fault(() => c.SaveClinicMaster(m)));
        }
    }
}
