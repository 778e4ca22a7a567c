using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDRank
{
    public partial class DeliverRankItemsDAO
    {
        /// <summary>
        /// 交班明细的一行
        /// </summary>
        internal static IHDDeliverRankItems ReadDeliverRankItems(IDictionary r)
        {
            return new IHDDeliverRankItems
            {
                lRelatedSerialNo = L(r, "related_serial_no"),
                nItemNo = N(r, "item_no"),
                nItemSubNo = N(r, "item_sub_no"),
                nBedNo = N(r, "bed_no"),
                strBedLable = S(r, "bed_lable"),
                strPatientID = S(r, "patient_id"),
                strName = S(r, "name"),
                nVisitID = N(r, "visit_id"),
                strDiagnosis = S(r, "diagnosis"),
                strDeliverRankCode = S(r, "deliver_rank_code"),
                dTemperatureValue = D(r, "temperature_value"),
                nTemperatureType = N(r, "temperature_type"),
                strPulse = S(r, "pulse"),
                strBreath = S(r, "breath"),
                strContent = S(r, "content"),
                dtVitalTime = DT(r, "vital_time"),
                strDeliverRankName = S(r, "deliver_rank_name")
            };
        }

        /// <summary>
        /// 按 related_serial_no 删交班明细
        /// </summary>
        public int DeleteDeliverRankItems(long lRelatedSerialNo)
        {
            return Execute(Sql("DELETE FROM deliver_rank_items WHERE related_serial_no = :related_serial_no").P("related_serial_no", lRelatedSerialNo));
        }

        /// <summary>
        /// 记一条交班明细
        /// </summary>
        public int InsertDeliverRankItems(IHDDeliverRankItems c)
        {
            return Execute(Sql("INSERT INTO deliver_rank_items (related_serial_no, item_no, item_sub_no, bed_no, bed_lable, patient_id, name, visit_id, diagnosis, "
                + "deliver_rank_code, temperature_value, temperature_type, pulse, breath, content, vital_time, deliver_rank_name)"
                + " VALUES (:related_serial_no, :item_no, :item_sub_no, :bed_no, :bed_lable, :patient_id, :name, :visit_id, :diagnosis, "
                + ":deliver_rank_code, :temperature_value, :temperature_type, :pulse, :breath, :content, :vital_time, :deliver_rank_name)")
                .P("related_serial_no", c.lRelatedSerialNo).P("item_no", c.nItemNo).P("item_sub_no", c.nItemSubNo).P("bed_no", c.nBedNo)
                .P("bed_lable", c.strBedLable).P("patient_id", c.strPatientID).P("name", c.strName).P("visit_id", c.nVisitID)
                .P("diagnosis", c.strDiagnosis).P("deliver_rank_code", c.strDeliverRankCode).P("temperature_value", c.dTemperatureValue).P("temperature_type", c.nTemperatureType)
                .P("pulse", c.strPulse).P("breath", c.strBreath).P("content", c.strContent).P("vital_time", c.dtVitalTime)
                .P("deliver_rank_name", c.strDeliverRankName));
        }
    }
}
