/*
 * Reads and writes deliver_rank_items, the detail lines of a handover record, each tied to a
 * master row by related_serial_no. ReadDeliverRankItems maps one result row to an
 * IHDDeliverRankItems and is shared with IHDRankDAO, which loads the lines for each master it
 * reads. Inserts bind every model field to a named parameter. The delete removes all lines of one
 * master at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDRank
{
    /// <summary>
    /// DeliverRankItemsDAO：数据访问
    /// </summary>
    public class DeliverRankItemsDAO : DAOBase
    {
        public DeliverRankItemsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 交班明细的一行
        /// </summary>
        internal static IHDDeliverRankItems ReadDeliverRankItems(IDictionary clsRow)
        {
            // The keys must match the deliver_rank_items column names exactly, including bed_lable
            // as spelled in the table, so any query passed to this reader must return all these
            // columns, as SELECT * does.
            return new IHDDeliverRankItems
            {
                lRelatedSerialNo = ReadLong(clsRow, "related_serial_no"),
                nItemNo = ReadInt(clsRow, "item_no"),
                nItemSubNo = ReadInt(clsRow, "item_sub_no"),
                nBedNo = ReadInt(clsRow, "bed_no"),
                strBedLable = ReadString(clsRow, "bed_lable"),
                strPatientID = ReadString(clsRow, "patient_id"),
                strName = ReadString(clsRow, "name"),
                nVisitID = ReadInt(clsRow, "visit_id"),
                strDiagnosis = ReadString(clsRow, "diagnosis"),
                strDeliverRankCode = ReadString(clsRow, "deliver_rank_code"),
                dTemperatureValue = ReadDouble(clsRow, "temperature_value"),
                nTemperatureType = ReadInt(clsRow, "temperature_type"),
                strPulse = ReadString(clsRow, "pulse"),
                strBreath = ReadString(clsRow, "breath"),
                strContent = ReadString(clsRow, "content"),
                dtVitalTime = ReadDateTime(clsRow, "vital_time"),
                strDeliverRankName = ReadString(clsRow, "deliver_rank_name")
            };
        }

        /// <summary>
        /// 按 related_serial_no 删交班明细
        /// </summary>
        public int DeleteDeliverRankItems(long lRelatedSerialNo)
        {
            // This removes every line that carries the master's serial number, whatever its
            // item_no or item_sub_no, and returns Execute's result.
            return Execute(Sql("DELETE FROM deliver_rank_items WHERE related_serial_no = :related_serial_no").SetParam("related_serial_no", lRelatedSerialNo));
        }

        /// <summary>
        /// 记一条交班明细
        /// </summary>
        public int InsertDeliverRankItems(IHDDeliverRankItems clsDeliverRankItems)
        {
            // The column names are the same ones ReadDeliverRankItems reads, so a row written here
            // reads back field for field. No check is made for an existing line with the same
            // item_no and item_sub_no under the same master.
            return Execute(Sql("INSERT INTO deliver_rank_items (related_serial_no, item_no, item_sub_no, bed_no, bed_lable, patient_id, name, visit_id, diagnosis, "
                + "deliver_rank_code, temperature_value, temperature_type, pulse, breath, content, vital_time, deliver_rank_name)"
                + " VALUES (:related_serial_no, :item_no, :item_sub_no, :bed_no, :bed_lable, :patient_id, :name, :visit_id, :diagnosis, "
                + ":deliver_rank_code, :temperature_value, :temperature_type, :pulse, :breath, :content, :vital_time, :deliver_rank_name)")
                .SetParam("related_serial_no", clsDeliverRankItems.lRelatedSerialNo).SetParam("item_no", clsDeliverRankItems.nItemNo).SetParam("item_sub_no", clsDeliverRankItems.nItemSubNo).SetParam("bed_no", clsDeliverRankItems.nBedNo)
                .SetParam("bed_lable", clsDeliverRankItems.strBedLable).SetParam("patient_id", clsDeliverRankItems.strPatientID).SetParam("name", clsDeliverRankItems.strName).SetParam("visit_id", clsDeliverRankItems.nVisitID)
                .SetParam("diagnosis", clsDeliverRankItems.strDiagnosis).SetParam("deliver_rank_code", clsDeliverRankItems.strDeliverRankCode).SetParam("temperature_value", clsDeliverRankItems.dTemperatureValue).SetParam("temperature_type", clsDeliverRankItems.nTemperatureType)
                .SetParam("pulse", clsDeliverRankItems.strPulse).SetParam("breath", clsDeliverRankItems.strBreath).SetParam("content", clsDeliverRankItems.strContent).SetParam("vital_time", clsDeliverRankItems.dtVitalTime)
                .SetParam("deliver_rank_name", clsDeliverRankItems.strDeliverRankName));
        }
    }
}
