using System;
using System.Collections.Generic;
using TALLEREN.DataModel;
using TALLEREN.IService;
using TALLEREN.Service;
using Xunit;

namespace TALLEREN.Tests
{
    [Collection("host")]
    public class OrderTreatTests
    {
        private static IOrderTreatService C()
        {
            return T.Client<IOrderTreatService>(typeof(OrderTreatService));
        }

        private static int Count(string strTable, string strWhere)
        {
            return T.Sql("UPDATE " + strTable + " SET patient_id = patient_id WHERE " + strWhere);
        }

        private static IHDDocOrder Doc(int nOrderNo, int nSubNo, string strText)
        {
            IHDDocOrder c = new IHDDocOrder();
            c.strPatientID = "P8";
            c.nVisitID = 1;
            c.nOrderNo = nOrderNo;
            c.nOrderSubNo = nSubNo;
            c.strOrderText = strText;
            c.eOrderClass = IHDEnumOrderClass.TREATMENT;
            c.eRepeatIndicator = IHDEnumOrderRepeatIndicator.REPEAT_ORDER;
            c.eOrderStatus = IHDEnumOrderStatus.NEW;
            return c;
        }

        private static IHDOrder Ord(int nOrderNo, int nSubNo, string strText)
        {
            IHDOrder c = new IHDOrder();
            c.strPatientID = "P8";
            c.nVisitID = 1;
            c.nOrderNo = nOrderNo;
            c.nOrderSubNo = nSubNo;
            c.strOrderText = strText;
            c.eOrderClass = IHDEnumOrderClass.TREATMENT;
            c.eRepeatIndicator = IHDEnumOrderRepeatIndicator.REPEAT_ORDER;
            c.eOrderStatus = IHDEnumOrderStatus.NEW;
            return c;
        }

        private static IHDOrderCost Cost(int nOrderNo, int nItemNo, string strCode)
        {
            IHDOrderCost c = new IHDOrderCost();
            c.strPatientID = "P8";
            c.nVisitID = 1;
            c.nOrderNo = nOrderNo;
            c.nOrderSubNo = 1;
            c.nItemNo = nItemNo;
            c.strItemCode = strCode;
            c.eChargeItemClass = IHDEnumChargeItemClass.TREATMENT;
            c.dAmount = 1;
            return c;
        }

        private static void ClearOrders()
        {
            T.Sql("DELETE FROM doctor_orders; DELETE FROM orders; DELETE FROM orders_costs; DELETE FROM remind");
        }

        private static void InHospital()
        {
            T.Sql("DELETE FROM pats_in_hospital; DELETE FROM pat_master_index; DELETE FROM bed_rec; DELETE FROM adt_log");
            T.Sql("INSERT INTO pat_master_index (patient_id, name, sex) VALUES ('P8', 'Zhang', '男')");
            T.Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, dept_code, bed_no, patient_condition, nursing_class)"
                + " VALUES ('P8', 1, 'W1', 'D1', 3, @p0, 1)", (int)IHDEnumPatientStatus.NORMAL);
            T.Sql("INSERT INTO bed_rec (ward_code, bed_no, bed_label) VALUES ('W1', 3, '+3')");
        }

        [Fact]
        public void Doctor_orders_insert_search_update_delete()
        {
            ClearOrders();
            IOrderTreatService c = C();
            IHDDocOrderList list = new IHDDocOrderList { Doc(1, 1, "换药"), Doc(1, 2, "换药2"), Doc(2, 1, "雾化") };
            list[0].strOrderCode = "X1";
            Assert.Equal(1, c.InsertDoctorOrderList(ref list));
            IHDDocOrderQry q = new IHDDocOrderQry();
            q.strPatientID = "P8";
            q.clsListOrderNoAndOrderSubNo = new IHDOrderNoAndOrderSubNoList { new IHDOrderNoAndOrderSubNo { nOrderNo = 1 } };
            IHDDocOrderList found = new IHDDocOrderList();
            Assert.Equal(0, c.SearchDoctorOrderList(q, ref found));
            Assert.Equal(new[] { "换药", "换药2" }, found.ConvertAll(x => x.strOrderText));
            Assert.Equal(IHDEnumOrderClass.TREATMENT, found[0].eOrderClass);

            int nMax = 0;
            Assert.Equal(0, c.GetPatMaxDocOrderNo("P8", 1, ref nMax));
            Assert.Equal(2, nMax);
            int nCount = 0;
            Assert.Equal(0, c.GetHuanyaoCount("P8", 1, null, "X1", ref nCount));
            Assert.Equal(1, nCount);
            Assert.Equal(1, c.GetHuanyaoCount("P8", 1, null, "X9", ref nCount));
            bool bExists = false;
            IHDExistOrderQry except = null;
            IHDExistOrderQryList qs = new IHDExistOrderQryList { new IHDExistOrderQry { strPatientID = "P8", nVisitID = 1, nOrderNo = 1 }, new IHDExistOrderQry { strPatientID = "P8", nVisitID = 1, nOrderNo = 7 } };
            Assert.Equal(1, c.ExistDocOrder(qs, ref bExists, ref except));
            Assert.False(bExists);
            Assert.Equal(7, except.nOrderNo);

            List<long> lstNo = new List<long>();
            Assert.Equal(0, c.FetchDocOrdersSerialNos(2, ref lstNo));
            Assert.Equal(lstNo[0] + 1, lstNo[1]);

            T.Sql("INSERT INTO remind (remind_id, patient_id, visit_id, remind_index) VALUES (-1, 'P8', 1, 'R1')");
            found[0].strOrderText = "换药A";
            IHDActIndexTemp a = new IHDActIndexTemp { strObjectId = "P8", nVisitID = 1, strQryIndex1 = "R1", strActTitle = "医嘱", dtAcLastModifyTime = new DateTime(2026, 1, 2) };
            IHDActIndexInfoList acts = new IHDActIndexInfoList();
            Assert.Equal(0, c.UpdateDoctorOrderList(new IHDDocOrderList { found[0] }, new IHDActIndexTempList { a }, ref acts));
            Assert.Equal(1, Count("doctor_orders", "order_text = '换药A'"));
            Assert.Equal(1, Count("remind", "remind_index = 'R1' AND remind_type = " + (int)IHDEnumRemindType.ORDER_TRANSCRIB + " AND remind_id > 0"));
            Assert.Equal(0, Count("remind", "remind_id = -1"));

            Assert.Equal(0, c.DeleteDoctorOrderList(new IHDDocOrderList { Doc(1, 2, null) }));
            Assert.Equal(2, Count("doctor_orders", "patient_id = 'P8'"));
            IHDDocOrder bad = Doc(1, 1, null);
            bad.nOrderNo = null;
            Assert.Contains("nOrderNo", T.Fault(() => c.DeleteDoctorOrderList(new IHDDocOrderList { bad })));
        }
    }
}
