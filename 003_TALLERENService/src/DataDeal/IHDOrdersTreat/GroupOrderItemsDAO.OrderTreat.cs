using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class GroupOrderItemsDAO
    {
        internal static IHDGroupOrderItem ReadGroupOrderItem(IDictionary r)
        {
            IHDGroupOrderItem c = new IHDGroupOrderItem();
            c.strGroupOrderID = S(r, "group_order_id");
            c.nItemNo = N(r, "item_no");
            c.nItemSubNo = N(r, "item_sub_no");
            c.eRepeatIndicator = E<IHDEnumOrderRepeatIndicator>(r, "repeat_indicator");
            c.eOrderClass = E<IHDEnumOrderClass>(r, "order_class");
            c.strOrderText = S(r, "order_text");
            c.strOrderCode = S(r, "order_code");
            c.dDosage = D(r, "dosage");
            c.strDosageUnits = S(r, "dosage_units");
            c.strAdministration = S(r, "administration");
            c.strFrequency = S(r, "frequency");
            c.nFreqCounter = N(r, "freq_counter");
            c.nFreqInterval = N(r, "freq_interval");
            c.strFreqIntervalUnit = S(r, "freq_interval_unit");
            c.strFreqDetail = S(r, "freq_detail");
            c.nDuration = N(r, "duration");
            c.strDurationUnits = S(r, "duration_units");
            return c;
        }

        /// <summary>
        /// 删除套餐的全部项目
        /// </summary>
        public int DeleteGroupOrderItem(string strGroupOrderID)
        {
            return Execute(Sql("DELETE FROM group_order_items WHERE group_order_id = :group_order_id").P("group_order_id", strGroupOrderID));
        }

        /// <summary>
        /// 插入一条套餐项目
        /// </summary>
        public int InsertGroupOrderItem(IHDGroupOrderItem c)
        {
            return Execute(Sql("INSERT INTO group_order_items (group_order_id, item_no, item_sub_no, repeat_indicator, order_class, order_text, order_code, dosage, dosage_units, administration, frequency, freq_counter, freq_interval, freq_interval_unit, freq_detail, duration, duration_units)"
                + " VALUES (:group_order_id, :item_no, :item_sub_no, :repeat_indicator, :order_class, :order_text, :order_code, :dosage, :dosage_units, :administration, :frequency, :freq_counter, :freq_interval, :freq_interval_unit, :freq_detail, :duration, :duration_units)")
                .P("group_order_id", c.strGroupOrderID)
                .P("item_no", c.nItemNo)
                .P("item_sub_no", c.nItemSubNo)
                .P("repeat_indicator", c.eRepeatIndicator)
                .P("order_class", c.eOrderClass)
                .P("order_text", c.strOrderText)
                .P("order_code", c.strOrderCode)
                .P("dosage", c.dDosage)
                .P("dosage_units", c.strDosageUnits)
                .P("administration", c.strAdministration)
                .P("frequency", c.strFrequency)
                .P("freq_counter", c.nFreqCounter)
                .P("freq_interval", c.nFreqInterval)
                .P("freq_interval_unit", c.strFreqIntervalUnit)
                .P("freq_detail", c.strFreqDetail)
                .P("duration", c.nDuration)
                .P("duration_units", c.strDurationUnits));
        }
    }
}
