using System;
using System.Collections.Generic;
using TALLEREN.DataModel;
using TALLEREN.IService;
using TALLEREN.Service;
using Xunit;

namespace TALLEREN.Tests
{
    [Collection("host")]
    public class ExamTests
    {
        [Fact]
        public void RISDataSync_flags_prices_and_clinic_charges()
        {
            T.Sql("DELETE FROM sync_flag; DELETE FROM price_list; DELETE FROM clinic_vs_charge");
            IRISDataSyncService c = T.Client<IRISDataSyncService>(typeof(RISDataSyncService));
            Assert.Equal(0, c.STARTEMRRISFlag());
            T.Sql("INSERT INTO sync_flag VALUES ('RIS', 0), ('LIS', 0)");
            Assert.Equal(1, c.STARTEMRRISFlag());
            c.STOPEMRRISFlag();
            T.Sql("UPDATE sync_flag SET flag = 5 WHERE enterprise_code = 'LIS'");
            Assert.Equal(1, c.STARTEMRRISFlag());

            T.Sql("INSERT INTO price_list (item_class, item_code, item_name, item_spec, units, price, start_date, stop_date, memo) VALUES"
                + " ('D', 'CT1', 'CT head', '-', 'time', 200, '2020-01-01', NULL, 'm'), ('D', 'CT1', 'CT head', '-', 'time', 150, '2019-01-01', '2020-01-01', NULL),"
                + " ('D', 'MR1', 'MR knee', '-', 'time', 500, '2020-01-01', NULL, NULL)");
            IHDRISCurrentPriceList prices = c.syncAllPriceList();
            Assert.Equal(new[] { "CT1", "MR1" }, prices.ConvertAll(p => p.strItemCode));
            Assert.Equal(IHDEnumChargeItemClass.EXAMINATION, prices[0].eChargeItemClass);
            Assert.Equal(200, prices[0].dPrice);
            Assert.Equal("m", prices[0].strMemo);
            Assert.Equal(500, Assert.Single(c.synSinglePriceList("MR1")).dPrice);

            T.Sql("INSERT INTO clinic_vs_charge VALUES (68, 'E1', 1, 68, 'CT1', '-', 1, 'time'), (68, 'E1', 2, 73, 'FILM', '-', 2, 'pc'), (69, 'T1', 1, 69, 'X', '-', 1, 'time')");
            Assert.Equal(3, c.syncAllClinicCharge().Count);
            IHDRISClinicVSChargeList charges = c.syncSingleClinicCharge('D', "E1");
            Assert.Equal(2, charges.Count);
            Assert.Equal('I', charges[1].chChargeItemClass);
            Assert.Equal(2, charges[1].nAmount);
            Assert.Equal(2, c.syncSingleClinicCharge('D', null).Count);
            Assert.Single(c.syncSingleClinicCharge(null, "T1"));
        }
    }
}
