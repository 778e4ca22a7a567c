/*
 * Looks up the lab item names linked to a set of diagnosis names, merged into one sorted list with
 * no duplicates.
 */
using System.Collections.Generic;
using NHibernate;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// DiagnosisInterestLabItemDAO：数据访问
    /// </summary>
    public class DiagnosisInterestLabItemDAO : DAOBase
    {
        public DiagnosisInterestLabItemDAO(ISession session) : base(session) { }

        /// <summary>
        /// 这些诊断对应的检验指标项（去重，按名称）
        /// </summary>
        public int GetDiagnosisInterestLabItem(List<string> listDiagName, ref List<string> listItemName)
        {
            // An empty name list returns 0 without running a query. listItemName is left as it
            // was, and no empty IN list is sent.
            if (listDiagName.Count == 0)
            {
                return 0;
            }
            NHibernate.ISQLQuery clsQuery = Sql("SELECT DISTINCT item_name FROM diagnosis_interest_lab_item WHERE diagnosis_name IN (:diagnosis_name) ORDER BY item_name");
            // SetParameterList expands the list into the IN clause as one bound value per
            // diagnosis name.
            clsQuery.SetParameterList("diagnosis_name", listDiagName);
            return Fill(listItemName, clsQuery, clsRow => ReadString(clsRow, "item_name"));
        }
    }
}
