/*
 * Stores items awaiting check (trail_items) for a patient visit. New item IDs come from
 * trail_items_item_id_seq, inserts write every column, a lookup by item ID fills an IHDTrailItems,
 * and an update changes a fixed set of columns. The insert takes item_id from the object, so it
 * must be set before the call, for example from FetchNewTrailItemID.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// TrailItemsDAO：数据访问
    /// </summary>
    public class TrailItemsDAO : DAOBase
    {
        public TrailItemsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 新的待查项目ID（序列 trail_items_item_id_seq）
        /// </summary>
        public int FetchNewTrailItemID(ref long lItemID)
        {
            // The next sequence value goes into lItemID, and the method always returns 1.
            lItemID = NextVal("trail_items_item_id_seq");
            return 1;
        }

        /// <summary>
        /// 插入一条待查项目
        /// </summary>
        public int InsertTrailItems(IHDTrailItems clsTrailItems)
        {
            // All fifteen columns are bound from the object, including the delete_* ones.
            return Execute(Sql("INSERT INTO trail_items (item_id, patient_id, patient_name, visit_id, visit_date, visit_no, record_doctor_id, record_doctor_name,"
                + " record_date_time, record_dept, item_depict, delete_date_time, delete_doctor_id, delete_doctor_name, delete_depict)"
                + " VALUES (:item_id, :patient_id, :patient_name, :visit_id, :visit_date, :visit_no, :record_doctor_id, :record_doctor_name,"
                + " :record_date_time, :record_dept, :item_depict, :delete_date_time, :delete_doctor_id, :delete_doctor_name, :delete_depict)")
                .SetParam("item_id", clsTrailItems.lItemID).SetParam("patient_id", clsTrailItems.strPatientID).SetParam("patient_name", clsTrailItems.strPatientName).SetParam("visit_id", clsTrailItems.nVisitId)
                .SetParam("visit_date", clsTrailItems.dtVisitDate).SetParam("visit_no", clsTrailItems.nVisitNo).SetParam("record_doctor_id", clsTrailItems.strRecordDoctorId)
                .SetParam("record_doctor_name", clsTrailItems.strRecordDoctorName).SetParam("record_date_time", clsTrailItems.dtRecordDateTime).SetParam("record_dept", clsTrailItems.strRecordDept)
                .SetParam("item_depict", clsTrailItems.strItemDepict).SetParam("delete_date_time", clsTrailItems.dtDeleteDateTime).SetParam("delete_doctor_id", clsTrailItems.strDeleteDoctorID)
                .SetParam("delete_doctor_name", clsTrailItems.strDeleteDoctorName).SetParam("delete_depict", clsTrailItems.strDeleteDepict));
        }

        /// <summary>
        /// 按项目ID取待查项目
        /// </summary>
        public int GetTrailItemsInfoByItemID(long lItemID, ref IHDTrailItems clsTrailItems)
        {
            IList<IDictionary> list = Select(Sql("SELECT * FROM trail_items WHERE item_id = :item_id").SetParam("item_id", lItemID));
            // With no row, it returns 0 before touching clsTrailItems, so a null reference stays
            // null and an existing object keeps its values.
            if (list.Count == 0)
            {
                return 0;
            }
            IDictionary clsRow = list[0];
            // A null reference is replaced by a new object, so callers may pass null and still get
            // the row back through the ref.
            if (clsTrailItems == null)
            {
                clsTrailItems = new IHDTrailItems();
            }
            clsTrailItems.lItemID = ReadLong(clsRow, "item_id");
            clsTrailItems.strPatientID = ReadString(clsRow, "patient_id");
            clsTrailItems.strPatientName = ReadString(clsRow, "patient_name");
            clsTrailItems.nVisitId = ReadInt(clsRow, "visit_id");
            clsTrailItems.dtVisitDate = ReadDateTime(clsRow, "visit_date");
            clsTrailItems.nVisitNo = ReadInt(clsRow, "visit_no");
            clsTrailItems.strRecordDoctorId = ReadString(clsRow, "record_doctor_id");
            clsTrailItems.strRecordDoctorName = ReadString(clsRow, "record_doctor_name");
            clsTrailItems.dtRecordDateTime = ReadDateTime(clsRow, "record_date_time");
            clsTrailItems.strRecordDept = ReadString(clsRow, "record_dept");
            clsTrailItems.strItemDepict = ReadString(clsRow, "item_depict");
            clsTrailItems.dtDeleteDateTime = ReadDateTime(clsRow, "delete_date_time");
            clsTrailItems.strDeleteDoctorID = ReadString(clsRow, "delete_doctor_id");
            clsTrailItems.strDeleteDoctorName = ReadString(clsRow, "delete_doctor_name");
            clsTrailItems.strDeleteDepict = ReadString(clsRow, "delete_depict");
            // Returns the query's row count; if more than one row matched, only the first has been
            // copied.
            return list.Count;
        }

        /// <summary>
        /// 按项目ID更新待查项目，值为 null 的项保持原值
        /// </summary>
        public int UpdateTrailItem(IHDTrailItems clsTrailItems)
        {
            // Only patient_name, item_depict, record_dept and the four delete_* columns can change
            // here, and COALESCE keeps each one whose parameter is null. Patient, visit, record
            // doctor and record time are not touched.
            return Execute(Sql("UPDATE trail_items SET patient_name = COALESCE(:patient_name, patient_name), item_depict = COALESCE(:item_depict, item_depict),"
                + " record_dept = COALESCE(:record_dept, record_dept), delete_date_time = COALESCE(:delete_date_time, delete_date_time),"
                + " delete_doctor_id = COALESCE(:delete_doctor_id, delete_doctor_id), delete_doctor_name = COALESCE(:delete_doctor_name, delete_doctor_name),"
                + " delete_depict = COALESCE(:delete_depict, delete_depict) WHERE item_id = :item_id")
                .SetParam("item_id", clsTrailItems.lItemID).SetParam("patient_name", clsTrailItems.strPatientName).SetParam("item_depict", clsTrailItems.strItemDepict).SetParam("record_dept", clsTrailItems.strRecordDept)
                .SetParam("delete_date_time", clsTrailItems.dtDeleteDateTime).SetParam("delete_doctor_id", clsTrailItems.strDeleteDoctorID)
                .SetParam("delete_doctor_name", clsTrailItems.strDeleteDoctorName).SetParam("delete_depict", clsTrailItems.strDeleteDepict));
        }
    }
}
