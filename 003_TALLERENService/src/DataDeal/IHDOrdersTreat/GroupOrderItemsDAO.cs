/*
 * Reads and writes rows of the group_order_items table through raw SQL on the NHibernate session
 * passed to DAOBase. ReadGroupOrderItem maps one result row to an IHDGroupOrderItem; it is
 * internal static so GroupOrderMasterDAO can reuse it when listing a package's items.
 * InsertGroupOrderItem writes the same columns that ReadGroupOrderItem reads, so a column added to
 * one must be added to the other. DeleteGroupOrderItem removes all rows of a package at once.
 */
using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// GroupOrderItemsDAO：数据访问
    /// </summary>
    public class GroupOrderItemsDAO : DAOBase
    {
        /// <summary>
        /// The session is handed to DAOBase; Sql, Execute and the Read helpers used below are not
        /// declared in this class.
        /// </summary>
        public GroupOrderItemsDAO(ISession session) : base(session) { }

        /// <summary>
        /// Each column is read by name from the row dictionary, so the keys must match the column
        /// names the SELECT returns; GroupOrderMasterDAO selects with SELECT * for this.
        /// repeat_indicator and order_class are turned into enums through ReadEnum.
        /// </summary>
        internal static IHDGroupOrderItem ReadGroupOrderItem(IDictionary clsRow)
        {
            IHDGroupOrderItem clsGroupOrderItem = new IHDGroupOrderItem();
            clsGroupOrderItem.strGroupOrderID = ReadString(clsRow, "group_order_id");
            clsGroupOrderItem.nItemNo = ReadInt(clsRow, "item_no");
            clsGroupOrderItem.nItemSubNo = ReadInt(clsRow, "item_sub_no");
            clsGroupOrderItem.eRepeatIndicator = ReadEnum<IHDEnumOrderRepeatIndicator>(clsRow, "repeat_indicator");
            clsGroupOrderItem.eOrderClass = ReadEnum<IHDEnumOrderClass>(clsRow, "order_class");
            clsGroupOrderItem.strOrderText = ReadString(clsRow, "order_text");
            clsGroupOrderItem.strOrderCode = ReadString(clsRow, "order_code");
            clsGroupOrderItem.dDosage = ReadDouble(clsRow, "dosage");
            clsGroupOrderItem.strDosageUnits = ReadString(clsRow, "dosage_units");
            clsGroupOrderItem.strAdministration = ReadString(clsRow, "administration");
            clsGroupOrderItem.strFrequency = ReadString(clsRow, "frequency");
            clsGroupOrderItem.nFreqCounter = ReadInt(clsRow, "freq_counter");
            clsGroupOrderItem.nFreqInterval = ReadInt(clsRow, "freq_interval");
            clsGroupOrderItem.strFreqIntervalUnit = ReadString(clsRow, "freq_interval_unit");
            clsGroupOrderItem.strFreqDetail = ReadString(clsRow, "freq_detail");
            clsGroupOrderItem.nDuration = ReadInt(clsRow, "duration");
            clsGroupOrderItem.strDurationUnits = ReadString(clsRow, "duration_units");
            return clsGroupOrderItem;
        }

        /// <summary>
        /// 删除套餐的全部项目
        /// </summary>
        public int DeleteGroupOrderItem(string strGroupOrderID)
        {
            // Matches on group_order_id alone, so every item row of the package is removed,
            // whatever its item_no or item_sub_no.
            return Execute(Sql("DELETE FROM group_order_items WHERE group_order_id = :group_order_id").SetParam("group_order_id", strGroupOrderID));
        }

        /// <summary>
        /// 插入一条套餐项目
        /// </summary>
        public int InsertGroupOrderItem(IHDGroupOrderItem clsGroupOrderItem)
        {
            // Every column is bound as a named parameter, and the two enum fields are passed to
            // SetParam as enum values. No values are checked in this method;
            // GroupOrderItemsRules.Save checks the required fields before calling it.
            return Execute(Sql("INSERT INTO group_order_items (group_order_id, item_no, item_sub_no, repeat_indicator, order_class, order_text, order_code, dosage, dosage_units, administration, frequency, freq_counter, freq_interval, freq_interval_unit, freq_detail, duration, duration_units)"
                + " VALUES (:group_order_id, :item_no, :item_sub_no, :repeat_indicator, :order_class, :order_text, :order_code, :dosage, :dosage_units, :administration, :frequency, :freq_counter, :freq_interval, :freq_interval_unit, :freq_detail, :duration, :duration_units)")
                .SetParam("group_order_id", clsGroupOrderItem.strGroupOrderID)
                .SetParam("item_no", clsGroupOrderItem.nItemNo)
                .SetParam("item_sub_no", clsGroupOrderItem.nItemSubNo)
                .SetParam("repeat_indicator", clsGroupOrderItem.eRepeatIndicator)
                .SetParam("order_class", clsGroupOrderItem.eOrderClass)
                .SetParam("order_text", clsGroupOrderItem.strOrderText)
                .SetParam("order_code", clsGroupOrderItem.strOrderCode)
                .SetParam("dosage", clsGroupOrderItem.dDosage)
                .SetParam("dosage_units", clsGroupOrderItem.strDosageUnits)
                .SetParam("administration", clsGroupOrderItem.strAdministration)
                .SetParam("frequency", clsGroupOrderItem.strFrequency)
                .SetParam("freq_counter", clsGroupOrderItem.nFreqCounter)
                .SetParam("freq_interval", clsGroupOrderItem.nFreqInterval)
                .SetParam("freq_interval_unit", clsGroupOrderItem.strFreqIntervalUnit)
                .SetParam("freq_detail", clsGroupOrderItem.strFreqDetail)
                .SetParam("duration", clsGroupOrderItem.nDuration)
                .SetParam("duration_units", clsGroupOrderItem.strDurationUnits));
        }
    }
}
