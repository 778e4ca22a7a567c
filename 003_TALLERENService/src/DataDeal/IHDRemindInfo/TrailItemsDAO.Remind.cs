using System.Collections;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDRemindInfo
{
    public partial class TrailItemsDAO
    {
        /// <summary>
        /// 新的待查项目ID（序列 trail_items_item_id_seq）
        /// </summary>
        public int FetchNewTrailItemID(ref long lItemID)
        {
            lItemID = NextVal("trail_items_item_id_seq");
            return 1;
        }

        /// <summary>
        /// 插入一条待查项目
        /// </summary>
        public int InsertTrailItems(IHDTrailItems c)
        {
            return Execute(Sql("INSERT INTO trail_items (item_id, patient_id, patient_name, visit_id, visit_date, visit_no, record_doctor_id, record_doctor_name,"
                + " record_date_time, record_dept, item_depict, delete_date_time, delete_doctor_id, delete_doctor_name, delete_depict)"
                + " VALUES (:item_id, :patient_id, :patient_name, :visit_id, :visit_date, :visit_no, :record_doctor_id, :record_doctor_name,"
                + " :record_date_time, :record_dept, :item_depict, :delete_date_time, :delete_doctor_id, :delete_doctor_name, :delete_depict)")
                .P("item_id", c.lItemID).P("patient_id", c.strPatientID).P("patient_name", c.strPatientName).P("visit_id", c.nVisitId)
                .P("visit_date", c.dtVisitDate).P("visit_no", c.nVisitNo).P("record_doctor_id", c.strRecordDoctorId)
                .P("record_doctor_name", c.strRecordDoctorName).P("record_date_time", c.dtRecordDateTime).P("record_dept", c.strRecordDept)
                .P("item_depict", c.strItemDepict).P("delete_date_time", c.dtDeleteDateTime).P("delete_doctor_id", c.strDeleteDoctorID)
                .P("delete_doctor_name", c.strDeleteDoctorName).P("delete_depict", c.strDeleteDepict));
        }

        /// <summary>
        /// 按项目ID取待查项目
        /// </summary>
        public int GetTrailItemsInfoByItemID(long lItemID, ref IHDTrailItems c)
        {
            IList<IDictionary> list = Select(Sql("SELECT * FROM trail_items WHERE item_id = :item_id").P("item_id", lItemID));
            if (list.Count == 0)
            {
                return 0;
            }
            IDictionary r = list[0];
            if (c == null)
            {
                c = new IHDTrailItems();
            }
            c.lItemID = L(r, "item_id");
            c.strPatientID = S(r, "patient_id");
            c.strPatientName = S(r, "patient_name");
            c.nVisitId = N(r, "visit_id");
            c.dtVisitDate = DT(r, "visit_date");
            c.nVisitNo = N(r, "visit_no");
            c.strRecordDoctorId = S(r, "record_doctor_id");
            c.strRecordDoctorName = S(r, "record_doctor_name");
            c.dtRecordDateTime = DT(r, "record_date_time");
            c.strRecordDept = S(r, "record_dept");
            c.strItemDepict = S(r, "item_depict");
            c.dtDeleteDateTime = DT(r, "delete_date_time");
            c.strDeleteDoctorID = S(r, "delete_doctor_id");
            c.strDeleteDoctorName = S(r, "delete_doctor_name");
            c.strDeleteDepict = S(r, "delete_depict");
            return list.Count;
        }

        /// <summary>
        /// 按项目ID更新待查项目，值为 null 的项保持原值
        /// </summary>
        public int UpdateTrailItem(IHDTrailItems c)
        {
            return Execute(Sql("UPDATE trail_items SET patient_name = COALESCE(:patient_name, patient_name), item_depict = COALESCE(:item_depict, item_depict),"
                + " record_dept = COALESCE(:record_dept, record_dept), delete_date_time = COALESCE(:delete_date_time, delete_date_time),"
                + " delete_doctor_id = COALESCE(:delete_doctor_id, delete_doctor_id), delete_doctor_name = COALESCE(:delete_doctor_name, delete_doctor_name),"
                + " delete_depict = COALESCE(:delete_depict, delete_depict) WHERE item_id = :item_id")
                .P("item_id", c.lItemID).P("patient_name", c.strPatientName).P("item_depict", c.strItemDepict).P("record_dept", c.strRecordDept)
                .P("delete_date_time", c.dtDeleteDateTime).P("delete_doctor_id", c.strDeleteDoctorID)
                .P("delete_doctor_name", c.strDeleteDoctorName).P("delete_depict", c.strDeleteDepict));
        }
    }
}
