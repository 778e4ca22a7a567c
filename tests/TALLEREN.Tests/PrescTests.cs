/*
 * Tests the inpatient prescription service end to end against shared tables. Each test first
 * empties the tables it reads, gets an IPrescService through Presc(), and checks both return codes
 * and stored rows. By the checks here, 0 means rows were found or written, 1 means a search
 * matched nothing, and a bad argument comes back as fault text naming the field. NewPresc and
 * Draft build one-item prescriptions and drafts for the same patient, so a save can be followed
 * through search and delete.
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
    /// Joins the "host" xUnit collection, so these tests never run in parallel with other tests in
    /// that collection; this matters because each one clears tables they all share.
    /// </summary>
    [Collection("host")]
    public class PrescTests
    {
        private static IPrescService Presc()
        {
            return T.Client<IPrescService>(typeof(PrescService));
        }

        /// <summary>
        /// The prescription date's day is nVisitId, so nVisitId must be a valid day of the month or
        /// the DateTime constructor throws. Passing a null strDrugCode builds the invalid item used
        /// by the rollback check.
        /// </summary>
        private static IHDInHosPresc NewPresc(string strNo, int nVisitId, string strDrugCode)
        {
            IHDInHosPresc p = new IHDInHosPresc
            {
                strPrescNo = strNo, strPatientId = "P7", nVisitId = nVisitId, dtPrescDate = new DateTime(2026, 4, nVisitId), strExecuteStatus = "N",
                clsListPrescItem = new IHDInHosPrescItemList()
            };
            p.clsListPrescItem.Add(new IHDInHosPrescItem { strPrescNo = strNo, nItemNo = 1, strDrugCode = strDrugCode, dQuantity = 2 });
            return p;
        }

        /// <summary>
        /// nNo is an int, while the prescription number is a string; Draft(nFirst) pairs with
        /// NewPresc(nFirst.ToString(), ...).
        /// </summary>
        private static IHDInHosPrescTemp Draft(int nNo)
        {
            var t = new IHDInHosPrescTemp { nPrescNo = nNo, dtPrescDate = new DateTime(2026, 4, 1), strPatientId = "P7",
                clsListPrescItemTemp = new IHDInHosPrescItemTempList() };
            t.clsListPrescItemTemp.Add(new IHDInHosPrescItemTemp { nPrescNo = nNo, nItemNo = 1, strDrugCode = "D1", dQuantity = 2 });
            return t;
        }

        [Fact]
        public void Inpatient_prescriptions_save_search_and_delete_with_their_drafts()
        {
            T.Sql("DELETE FROM doct_drug_presc_master; DELETE FROM doct_drug_presc_detail; DELETE FROM drug_presc_master_temp; DELETE FROM drug_presc_detail_temp");
            IPrescService c = Presc();
            int nFirst = 0, nSecond = 0;
            // The two fetched numbers must be consecutive; for example, if nFirst is 17, nSecond
            // must be 18.
            Assert.Equal(0, c.FetchNewInHosPrescID(ref nFirst));
            Assert.Equal(0, c.FetchNewInHosPrescID(ref nSecond));
            Assert.Equal(nFirst + 1, nSecond);

            var list = new IHDInHosPrescList();
            list.Add(NewPresc(nFirst.ToString(), 1, "D1"));
            list.Add(NewPresc(nSecond.ToString(), 2, "D2"));
            var drafts = new IHDInHosPrescTempList();
            drafts.Add(Draft(nFirst));
            drafts.Add(Draft(nSecond));
            // Prescriptions and drafts are saved in a single call.
            Assert.Equal(0, c.SaveInHosPresc(list, drafts));

            var found = new IHDInHosPrescList();
            // Filters by patient and visit list: visit 2 matches only the nSecond prescription,
            // and its single item carries drug D2.
            Assert.Equal(0, c.SearchInpPresc("P7", new List<int> { 2 }, ref found));
            Assert.Equal(nSecond.ToString(), Assert.Single(found).strPrescNo);
            Assert.Equal("D2", Assert.Single(found[0].clsListPrescItem).strDrugCode);
            Assert.Equal(1, c.SearchInpPresc("P7", new List<int> { 9 }, ref found));
            // A null patient id is rejected even when the visit list is empty.
            Assert.Contains("strPatientId", T.Fault(() => c.SearchInpPresc(null, new List<int>(), ref found)));

            // Deleting voids the prescription (status 'D') and removes its drafts.
            Assert.Equal(0, c.DeleteInHosPresc(new List<string> { nFirst.ToString() }));
            found = new IHDInHosPrescList();
            c.SearchInpPresc("P7", new List<int> { 1 }, ref found);
            Assert.Equal("D", found[0].strExecuteStatus);
            // After the delete, exactly one draft master row is expected: the nFirst draft is
            // gone.
            Assert.Equal(1, T.Sql("UPDATE drug_presc_master_temp SET status = status"));
            // The remaining draft detail row belongs to nSecond.
            Assert.Equal(1, T.Sql("UPDATE drug_presc_detail_temp SET cost = cost WHERE presc_no = @p0", nSecond));

            // One bad row rolls the whole save back.
            list = new IHDInHosPrescList();
            list.Add(NewPresc("X1", 3, "D1"));
            list.Add(NewPresc("X2", 3, null));
            Assert.Contains("clsInHosPrescItem.strDrugCode", T.Fault(() => c.SaveInHosPresc(list, new IHDInHosPrescTempList())));
            // Visit 3 finds nothing, so the valid X1 prescription was not kept either.
            Assert.Equal(1, c.SearchInpPresc("P7", new List<int> { 3 }, ref found));
        }

        [Fact]
        public void Inpatients_by_patient_id_and_inpatient_number()
        {
            T.Sql("DELETE FROM pat_master_index; DELETE FROM pats_in_hospital; DELETE FROM dept_dict");
            // P8 has no pats_in_hospital row and serves as the patient who is not in hospital.
            T.Sql("INSERT INTO pat_master_index (patient_id, inp_no, name, charge_type) VALUES ('P7', '1007', 'Qian', '医保'), ('P8', '1008', 'Sun', NULL)");
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, dept_code, prepayments) VALUES ('P7', 2, 'W1', 500)");
            T.Sql("INSERT INTO dept_dict (dept_code, dept_name) VALUES ('W1', '内科')");
            IPrescService c = Presc();

            var info = new IHDInpPatInfo();
            // The text inp_no "1007" comes back as the number 1007, prepayments come from
            // pats_in_hospital, and the department name comes from dept_dict through dept code W1.
            Assert.Equal(0, c.SearchPatsInfoByPID("P7", ref info));
            Assert.Equal(1007, info.nInpNo);
            Assert.Equal(500, info.dPrepaments);
            Assert.Equal("内科", info.strDeptName);
            info = new IHDInpPatInfo();
            Assert.Equal(0, c.SearchPatsInfoByInpNo(1007, ref info));
            Assert.Equal("医保", info.strChargeType);

            // Not in hospital: still 0, nothing filled.
            info = new IHDInpPatInfo();
            Assert.Equal(0, c.SearchPatsInfoByInpNo(1008, ref info));
            Assert.Null(info.strPatientId);
            // A null nInpNo is treated as an invalid parameter, not as "not found".
            Assert.Contains("CIHDDBInvalidParamExp: nInpNo", T.Fault(() => c.SearchPatsInfoByInpNo(null, ref info)));
        }
    }
}
