/*
 * Stores the lab items watched for one patient during one visit, as item names in
 * pat_interest_lab_item keyed by patient_id and visit_id. Delete clears the whole set for the
 * visit and insert adds one name, so a set can be replaced by a delete followed by one insert per
 * name.
 */
using System.Collections.Generic;
using NHibernate;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// PatInterestLabItemDAO：数据访问
    /// </summary>
    public class PatInterestLabItemDAO : DAOBase
    {
        public PatInterestLabItemDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人本次住院关注的检验指标项，按名称
        /// </summary>
        public int GetPatInterestLabItem(string strPatientID, int nVisitID, ref List<string> listItemName)
        {
            // Names come back sorted alphabetically, one string per row, into the caller's list.
            return Fill(listItemName, Sql("SELECT item_name FROM pat_interest_lab_item WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY item_name")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID), clsRow => ReadString(clsRow, "item_name"));
        }

        /// <summary>
        /// 删除病人本次住院关注的全部指标项
        /// </summary>
        public int DeletePatInterestLabItem(string strPatientID, int nVisitID)
        {
            // Clears every item of that patient and visit, not a single name.
            return Execute(Sql("DELETE FROM pat_interest_lab_item WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID));
        }

        /// <summary>
        /// 插入病人关注的指标项
        /// </summary>
        public int InsertPatInterestLabItem(string strPatientID, int nVisitID, string strItemName)
        {
            // Writes one row per call; this method does not check whether the name is already
            // there.
            return Execute(Sql("INSERT INTO pat_interest_lab_item (patient_id, visit_id, item_name) VALUES (:patient_id, :visit_id, :item_name)")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID).SetParam("item_name", strItemName));
        }
    }
}
