using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class IHDDrugDispenseRecListDAO
    {
        /// <summary>
        /// 按病人、住院次数、医嘱号、子号、发药时间范围、病人与住院次数列表查发药记录，未给的条件不用
        /// </summary>
        public int SearchDrugDispenseRec(IHDDrugDispenseQry q, ref IHDDrugDispenseRecList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM drug_dispense_rec WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND visit_id = :visit_id");
            if (q.nOrderNo != null) sb.Append(" AND order_no = :order_no");
            if (q.nOrderSubNo != null) sb.Append(" AND order_sub_no = :order_sub_no");
            if (q.dtDispenseDateStart != null) sb.Append(" AND dispensary_datetime >= :start");
            if (q.dtDispenseDateStop != null) sb.Append(" AND dispensary_datetime <= :stop");
            List<string> listPIDVID = new List<string>();
            if (q.strListPIDVID != null) listPIDVID.AddRange(q.strListPIDVID);
            if (q.clsListPIDVID != null)
            {
                foreach (IHDPIDVID p in q.clsListPIDVID)
                {
                    listPIDVID.Add(p.strPatientID + "|" + p.nVisitID);
                }
            }
            if (listPIDVID.Count > 0) sb.Append(" AND patient_id || '|' || visit_id IN (:pidvid)");
            ISQLQuery s = Sql(sb.Append(" ORDER BY dispensary_datetime, patient_id, visit_id, order_no, order_sub_no").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.nOrderNo != null) s.P("order_no", q.nOrderNo);
            if (q.nOrderSubNo != null) s.P("order_sub_no", q.nOrderSubNo);
            if (q.dtDispenseDateStart != null) s.P("start", q.dtDispenseDateStart);
            if (q.dtDispenseDateStop != null) s.P("stop", q.dtDispenseDateStop);
            if (listPIDVID.Count > 0) s.SetParameterList("pidvid", listPIDVID);
            return Fill(clsList, s, r => DrugDispenseRecDAO.ReadDispenseRec(r));
        }
    }
}
