/*
 * Tests the order-price service in two parts: order cost rows for one patient, which are inserted,
 * filtered by order, replaced per order and deleted by key, and medicine costs, which are looked
 * up by a drug-name fragment with an optional storage filter. Each test first removes the rows it
 * will read, so reruns start from the same table state. A call that succeeds returns 0, and a call
 * that fails validation raises a fault whose text names the rejected field.
 */
using TALLEREN.DataModel;
using TALLEREN.IService;
using TALLEREN.Service;
using Xunit;

namespace TALLEREN.Tests
{
    [Collection("host")]
    public class OrderPriceTests
    {
        /// <summary>
        /// Builds a cost row for patient P7, visit 1, sub-order 1 with a fixed amount. Only the
        /// order number, item number and code vary, so the search and delete calls below can tell
        /// rows apart by those keys.
        /// </summary>
        private static IHDOrderCost Cost(int nOrderNo, int nItemNo, string strCode)
        {
            return new IHDOrderCost { strPatientID = "P7", nVisitID = 1, nOrderNo = nOrderNo, nOrderSubNo = 1, nItemNo = nItemNo, strItemCode = strCode, eChargeItemClass = IHDEnumChargeItemClass.MEDICAL, dAmount = 2 };
        }

        [Fact]
        public void Order_costs_insert_search_update_delete()
        {
            T.Sql("DELETE FROM orders_costs WHERE patient_id = 'P7'");
            IOrderPriceService c = T.Client<IOrderPriceService>(typeof(OrderPriceService));
            Assert.Equal(0, c.InsertOrderCostList(new IHDOrderCostList { Cost(1, 1, "A1"), Cost(1, 2, "A2"), Cost(2, 1, "B1") }));
            IHDOrderCostList list = new IHDOrderCostList();
            // Filtering on order 1 leaves out the order-2 row, so only A1 and A2 come back,
            // ordered by item number.
            Assert.Equal(0, c.SearchOrderCostList(new IHDOrderCostQry { strPatientID = "P7", nOrderNo = 1 }, ref list));
            Assert.Equal(new[] { "A1", "A2" }, list.ConvertAll(x => x.strItemCode));
            Assert.Equal(IHDEnumChargeItemClass.MEDICAL, list[0].eChargeItemClass);

            // The update is keyed by patient, visit and order. Both order-1 rows give way to the
            // single row passed in, as the single-row search below confirms.
            Assert.Equal(0, c.UpdateOrderCostList(new IHDOrderCostQry { strPatientID = "P7", nVisitID = 1, nOrderNo = 1 }, new IHDOrderCostList { Cost(1, 1, "A3") }));
            list = new IHDOrderCostList();
            c.SearchOrderCostList(new IHDOrderCostQry { strPatientID = "P7", nOrderNo = 1 }, ref list);
            Assert.Equal("A3", Assert.Single(list).strItemCode);
            // A query without nVisitID is refused before any row changes, and the fault names the
            // missing query field.
            Assert.Contains("clsOrderCostQry.nVisitID 不能为空", T.Fault(() => c.UpdateOrderCostList(new IHDOrderCostQry { strPatientID = "P7" }, new IHDOrderCostList())));

            // The delete matches on order and item number, and a null item code does not stop it.
            // Only the order-1 row is left afterwards.
            Assert.Equal(0, c.DeleteOrderCostList(new IHDOrderCostList { Cost(2, 1, null) }));
            list = new IHDOrderCostList();
            Assert.Equal(0, c.SearchOrderCostList(new IHDOrderCostQry { strPatientID = "P7" }, ref list));
            Assert.Single(list);
            IHDOrderCost bad = Cost(1, 1, null);
            bad.nOrderNo = null;
            // A cost with no order number is refused on delete, and an insert whose row lacks an
            // item number is refused too.
            Assert.Contains("clsOrderCost.nOrderNo 不能为空", T.Fault(() => c.DeleteOrderCostList(new IHDOrderCostList { bad })));
            Assert.Contains("nItemNo", T.Fault(() => c.InsertOrderCostList(new IHDOrderCostList { new IHDOrderCost { strPatientID = "P7", nVisitID = 1, nOrderNo = 3, nOrderSubNo = 1 } })));
        }

        [Fact]
        public void Medicine_costs_by_name_and_storage()
        {
            T.Sql("DELETE FROM drug_dict; DELETE FROM drug_stock");
            T.Sql("INSERT INTO drug_dict (drug_code, drug_name, drug_spec, units) VALUES ('A1', '阿莫西林', '0.25g', '盒'), ('B1', '布洛芬', '0.1g', '盒')");
            T.Sql("INSERT INTO drug_stock (drug_code, drug_spec, firm_id, units, storage, quantity) VALUES ('A1', '0.25g', 'F1', '盒', 'S1', 12), ('A1', '0.25g', 'F2', '盒', 'S2', 3), ('B1', '0.1g', 'F1', '盒', 'S1', 5)");
            IOrderPriceService c = T.Client<IOrderPriceService>(typeof(OrderPriceService));
            IHDMedicineCostList list = new IHDMedicineCostList();
            // Among the two A1 stock rows, storage S1 keeps only the F1 one, and its quantity of
            // 12 comes back as nAmount.
            Assert.Equal(0, c.GetMedicineCostList(IHDEnumClinicItemClass.MEDICAL, "阿莫", "S1", ref list));
            Assert.Equal("F1", Assert.Single(list).strFirmID);
            Assert.Equal(12, list[0].nAmount);
            Assert.Equal(IHDEnumClinicItemClass.MEDICAL, list[0].eClinicItemClass);
            list = new IHDMedicineCostList();
            Assert.Equal(0, c.GetMedicineCostList(IHDEnumClinicItemClass.MEDICAL, "阿莫", null, ref list));
            Assert.Equal(2, list.Count);
            // A fragment that matches no drug returns 1 rather than faulting, while a null
            // fragment is a fault naming strItemName.
            Assert.Equal(1, c.GetMedicineCostList(IHDEnumClinicItemClass.MEDICAL, "头孢", null, ref list));
            Assert.Contains("strItemName", T.Fault(() => c.GetMedicineCostList(IHDEnumClinicItemClass.MEDICAL, null, null, ref list)));
        }
    }
}
