/*
 * Searches drug_dispense_rec with optional filters on patient, visit, order number, sub-number,
 * dispense time range and a set of patient-visit pairs. Row mapping is left to
 * DrugDispenseRecDAO.ReadDispenseRec. The SQL is written and bound under identical tests, so each
 * placeholder is set exactly when it appears.
 */
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugDispenseRecListDAO：数据访问
    /// </summary>
    public class IHDDrugDispenseRecListDAO : DAOBase
    {
        public IHDDrugDispenseRecListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 按病人、住院次数、医嘱号、子号、发药时间范围、病人与住院次数列表查发药记录，未给的条件不用
        /// </summary>
        public int SearchDrugDispenseRec(IHDDrugDispenseQry clsDrugDispenseQry, ref IHDDrugDispenseRecList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM drug_dispense_rec WHERE 1 = 1");
            if (clsDrugDispenseQry.strPatientID != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (clsDrugDispenseQry.nVisitID != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsDrugDispenseQry.nOrderNo != null)
            {
                sb.Append(" AND order_no = :order_no");
            }
            if (clsDrugDispenseQry.nOrderSubNo != null)
            {
                sb.Append(" AND order_sub_no = :order_sub_no");
            }
            if (clsDrugDispenseQry.dtDispenseDateStart != null)
            {
                // Both dispense-time bounds are inclusive.
                sb.Append(" AND dispensary_datetime >= :start");
            }
            if (clsDrugDispenseQry.dtDispenseDateStop != null)
            {
                sb.Append(" AND dispensary_datetime <= :stop");
            }
            // Pairs from the string list and the object list merge into one key list. Strings must
            // already have the form the objects produce, patient ID, "|", visit ID, as in "P1|2".
            List<string> listPIDVID = new List<string>();
            if (clsDrugDispenseQry.strListPIDVID != null)
            {
                listPIDVID.AddRange(clsDrugDispenseQry.strListPIDVID);
            }
            if (clsDrugDispenseQry.clsListPIDVID != null)
            {
                foreach (IHDPIDVID clsPIDVID in clsDrugDispenseQry.clsListPIDVID)
                {
                    listPIDVID.Add(clsPIDVID.strPatientID + "|" + clsPIDVID.nVisitID);
                }
            }
            if (listPIDVID.Count > 0)
            {
                // Compares against the same key built in SQL. Matching any pair is enough, the
                // other filters still apply with AND, and an empty merged list adds no condition.
                sb.Append(" AND patient_id || '|' || visit_id IN (:pidvid)");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY dispensary_datetime, patient_id, visit_id, order_no, order_sub_no").ToString());
            if (clsDrugDispenseQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsDrugDispenseQry.strPatientID);
            }
            if (clsDrugDispenseQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsDrugDispenseQry.nVisitID);
            }
            if (clsDrugDispenseQry.nOrderNo != null)
            {
                clsQuery.SetParam("order_no", clsDrugDispenseQry.nOrderNo);
            }
            if (clsDrugDispenseQry.nOrderSubNo != null)
            {
                clsQuery.SetParam("order_sub_no", clsDrugDispenseQry.nOrderSubNo);
            }
            if (clsDrugDispenseQry.dtDispenseDateStart != null)
            {
                clsQuery.SetParam("start", clsDrugDispenseQry.dtDispenseDateStart);
            }
            if (clsDrugDispenseQry.dtDispenseDateStop != null)
            {
                clsQuery.SetParam("stop", clsDrugDispenseQry.dtDispenseDateStop);
            }
            if (listPIDVID.Count > 0)
            {
                clsQuery.SetParameterList("pidvid", listPIDVID);
            }
            return Fill(clsList, clsQuery, clsRow => DrugDispenseRecDAO.ReadDispenseRec(clsRow));
        }
    }
}
