/*
 * Builds a query over customize_sign_info for one patient and an inclusive recording-date range. A
 * visit filter and an item-name filter are added only when given. The results fill the list
 * through VitalSignsRecDAO.ReadVitalSignsRec, so custom signs come back as the same record type as
 * vital signs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// CustomizeSignInfoDAO：数据访问
    /// </summary>
    public class CustomizeSignInfoDAO : DAOBase
    {
        public CustomizeSignInfoDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人（给了住院次时只取该次）记录日期在起止之间的自定义体征，项目表不空时只取其中的项目
        /// </summary>
        public int GetCustomizeSignInfo(string strPatientId, int? nVisitId, DateTime dtFrom, DateTime dtTo, List<string> listItemName, ref IHDVitalSignsRecList clsList)
        {
            // Both date bounds are inclusive. If dtFrom is later than dtTo, no row can match.
            StringBuilder sb = new StringBuilder("SELECT * FROM customize_sign_info WHERE patient_id = :patient_id"
                + " AND recoding_date >= :dt_from AND recoding_date <= :dt_to");
            if (nVisitId != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            // A null or empty list means no item filter, so every item is returned; skipping it
            // also avoids an empty IN list.
            bool bItems = listItemName != null && listItemName.Count > 0;
            if (bItems)
            {
                sb.Append(" AND vital_signs IN (:items)");
            }
            // The optional parameters below are bound under the same tests that added their
            // placeholders, so every placeholder gets a value. The sort keeps the rows for one
            // date and time point together.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY recoding_date, time_point, vital_signs").ToString())
                .SetParam("patient_id", strPatientId).SetParam("dt_from", dtFrom).SetParam("dt_to", dtTo);
            if (nVisitId != null)
            {
                clsQuery.SetParam("visit_id", nVisitId);
            }
            if (bItems)
            {
                // SetParameterList expands :items into one bound value per name in the list.
                clsQuery.SetParameterList("items", listItemName);
            }
            return Fill(clsList, clsQuery, VitalSignsRecDAO.ReadVitalSignsRec);
        }
    }
}
