/*
 * Checks the shared pricing and media lookups through DoctorService against rows written straight
 * into the test database. The price test runs CalculatePriceList twice on one list with a reused
 * flag. The media test fills a cache passed by reference, then empties the table to show that
 * later lookups come from the cache.
 */
using DataDeal;
using NHibernate;
using TALLEREN.DataModel;
using TALLEREN.Service;
using Xunit;

namespace TALLEREN.Tests
{
    /// <summary>
    /// What every service shares: the price list and media lookups of IHDWSBase.
    /// </summary>
    [Collection("host")]
    public class WSBaseTests
    {
        [Fact]
        public void CalculatePriceList_prices_items_by_charge_type_and_zeroes_unpriced_ones()
        {
            T.Sql("DELETE FROM price_list; DELETE FROM charge_price_schedule");
            // T2's stop_date is in the past, so only T1 has a current price.
            T.Sql("INSERT INTO price_list (item_class, item_code, item_spec, units, price, start_date, stop_date) VALUES"
                + " ('E', 'T1', '次', '次', 10, '2020-01-01', NULL), ('E', 'T2', '次', '次', 8, '2020-01-01', '2021-01-01')");
            // With this row, 公费 prices come out at half the basic price: 10 gives 5.
            T.Sql("INSERT INTO charge_price_schedule VALUES ('公费', 1, 2)");
            IHDChargeItemPriceList list = new IHDChargeItemPriceList();
            foreach (string strCode in new[] { "T1", "T2" })
            {
                IHDChargeItemPrice p = new IHDChargeItemPrice();
                p.eChargeItemClass = IHDEnumChargeItemClass.TREATMENT;
                p.strItemCode = strCode;
                p.strItemSpec = "次";
                p.strUnits = "次";
                list.Add(p);
            }
            ISession session = NHibernateDatabaseFactory.GetISession();
            bool bAll = false;
            new DoctorService().CalculatePriceList(session, "公费", ref list, ref bAll);
            Assert.Equal(10, list[0].dBasicPrice);
            Assert.Equal(5, list[0].dPriceOut);
            Assert.Equal(0, list[1].dPriceOut);
            // The flag is false because T2 found no current price.
            Assert.False(bAll);
            list.RemoveAt(1);
            // 自费 has no schedule row, so the out price equals the basic price of 10, and with only
            // T1 left the flag turns true.
            new DoctorService().CalculatePriceList(session, "自费", ref list, ref bAll);
            Assert.Equal(10, list[0].dPriceOut);
            Assert.True(bAll);
            session.Close();
        }

        [Fact]
        public void GetMediaInfo_reads_the_medium_once_and_caches_it()
        {
            T.Sql("DELETE FROM media_dict");
            T.Sql("INSERT INTO media_dict VALUES ('M1', 'FTP', 'h', '21', 'u', 'p')");
            ISession session = NHibernateDatabaseFactory.GetISession();
            IHDMediaInfoList cache = new IHDMediaInfoList();
            DoctorService s = new DoctorService();
            IHDMediaInfo m = s.GetMediaInfo(session, "M1", ref cache);
            Assert.Equal("ftp://u:p@h:21/a/b", s.GetAbsolutePath("/a/b", m));
            Assert.Single(cache);
            // With the row gone, the next lookup can only succeed from the cache.
            T.Sql("DELETE FROM media_dict");
            Assert.Same(cache[0], s.GetMediaInfo(session, "M1", ref cache));
            // An unknown medium returns an object with no media type and is not added to the
            // cache.
            Assert.Null(s.GetMediaInfo(session, "M2", ref cache).strMediaType);
            Assert.Single(cache);
            session.Close();
        }
    }
}
