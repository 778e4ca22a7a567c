/*
 * Reads and writes vital_signs_rec rows, each holding one item value for a patient, visit,
 * recording date and time point. The GetPatVitalSignsRecList overloads build their SQL from
 * whichever query fields are set, and all of them map rows through ReadVitalSignsRec. Inserts add
 * rows without removing any, so changes go through the DeletePatVitalSignsRec overloads: one
 * matches the set fields exactly, and the other clears a whole day. GetExtremeVitalSignsValue and
 * GetVitalSignTimePoint aggregate in SQL and return their results through ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// VitalSignsRecDAO：数据访问
    /// </summary>
    public class VitalSignsRecDAO : DAOBase
    {
        public VitalSignsRecDAO(ISession session) : base(session) { }

        /// <summary>
        /// 按病人、住院次、记录日期、时间点与项目查体征记录
        /// </summary>
        public int GetPatVitalSignsRecList(IHDVitalSignsQry clsVitalSignsQry, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            // 1 = 1 lets each optional condition start with AND. A query with no field set returns
            // the whole table, sorted by time_point.
            StringBuilder sb = new StringBuilder("SELECT * FROM vital_signs_rec WHERE 1 = 1");
            // The conditions appended here and the values bound after Sql use the same null tests
            // in the same order. They must stay that way so that every placeholder gets a value.
            if (clsVitalSignsQry.strPatientID != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (clsVitalSignsQry.nVisitID != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsVitalSignsQry.dtRecodingDate != null)
            {
                // recoding_date is compared for equality, so only rows stored with exactly this
                // value, time part included, match.
                sb.Append(" AND recoding_date = :recoding_date");
            }
            if (clsVitalSignsQry.dtTimePoint != null)
            {
                sb.Append(" AND time_point = :time_point");
            }
            if (clsVitalSignsQry.strVitalSigns != null)
            {
                sb.Append(" AND vital_signs = :vital_signs");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY time_point").ToString());
            if (clsVitalSignsQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsVitalSignsQry.strPatientID);
            }
            if (clsVitalSignsQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsVitalSignsQry.nVisitID);
            }
            if (clsVitalSignsQry.dtRecodingDate != null)
            {
                clsQuery.SetParam("recoding_date", clsVitalSignsQry.dtRecodingDate);
            }
            if (clsVitalSignsQry.dtTimePoint != null)
            {
                clsQuery.SetParam("time_point", clsVitalSignsQry.dtTimePoint);
            }
            if (clsVitalSignsQry.strVitalSigns != null)
            {
                clsQuery.SetParam("vital_signs", clsVitalSignsQry.strVitalSigns);
            }
            return Fill(clsListVitalSignsRec, clsQuery, ReadVitalSignsRec);
        }

        /// <summary>
        /// 记一条体征
        /// </summary>
        public int InsertPatVitalSignsRec(IHDVitalSignsRec clsVitalSignsRec)
        {
            // A plain insert: nothing is removed first, so saving a record that already exists
            // adds another row unless the table itself prevents it.
            return Execute(Sql("INSERT INTO vital_signs_rec (patient_id, visit_id, recoding_date, time_point, vital_signs, vital_signs_values, units)"
                + " VALUES (:patient_id, :visit_id, :recoding_date, :time_point, :vital_signs, :vital_signs_values, :units)")
                .SetParam("patient_id", clsVitalSignsRec.strPatientID).SetParam("visit_id", clsVitalSignsRec.nVisitID).SetParam("recoding_date", clsVitalSignsRec.dtRecodingDate).SetParam("time_point", clsVitalSignsRec.dtTimePoint)
                .SetParam("vital_signs", clsVitalSignsRec.strVitalSigns).SetParam("vital_signs_values", clsVitalSignsRec.dVitalSignsValues).SetParam("units", clsVitalSignsRec.strUnits));
        }

        /// <summary>
        /// 体征记录的一行
        /// </summary>
        internal static IHDVitalSignsRec ReadVitalSignsRec(System.Collections.IDictionary clsRow)
        {
            // This column-to-property mapping is shared by every read here and must match the
            // insert's column list.
            return new IHDVitalSignsRec
            {
                strPatientID = ReadString(clsRow, "patient_id"),
                nVisitID = ReadInt(clsRow, "visit_id"),
                dtRecodingDate = ReadDateTime(clsRow, "recoding_date"),
                dtTimePoint = ReadDateTime(clsRow, "time_point"),
                strVitalSigns = ReadString(clsRow, "vital_signs"),
                dVitalSignsValues = ReadDouble(clsRow, "vital_signs_values"),
                strUnits = ReadString(clsRow, "units")
            };
        }

        /// <summary>
        /// 删一条体征：病人、住院次、记录日期、时间点与项目中给了的都作条件
        /// </summary>
        public int DeletePatVitalSignsRec(IHDVitalSignsRec clsVitalSignsRec)
        {
            // patient_id is always a condition, while every other field adds one only when it is
            // set. So a record with only the patient id filled deletes all of that patient's vital
            // signs across every visit. A null patient id binds NULL, and patient_id = NULL
            // matches no row.
            StringBuilder sb = new StringBuilder("DELETE FROM vital_signs_rec WHERE patient_id = :patient_id");
            if (clsVitalSignsRec.nVisitID != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsVitalSignsRec.dtRecodingDate != null)
            {
                sb.Append(" AND recoding_date = :recoding_date");
            }
            if (clsVitalSignsRec.dtTimePoint != null)
            {
                sb.Append(" AND time_point = :time_point");
            }
            if (clsVitalSignsRec.strVitalSigns != null)
            {
                sb.Append(" AND vital_signs = :vital_signs");
            }
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("patient_id", clsVitalSignsRec.strPatientID);
            if (clsVitalSignsRec.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsVitalSignsRec.nVisitID);
            }
            if (clsVitalSignsRec.dtRecodingDate != null)
            {
                clsQuery.SetParam("recoding_date", clsVitalSignsRec.dtRecodingDate);
            }
            if (clsVitalSignsRec.dtTimePoint != null)
            {
                clsQuery.SetParam("time_point", clsVitalSignsRec.dtTimePoint);
            }
            if (clsVitalSignsRec.strVitalSigns != null)
            {
                clsQuery.SetParam("vital_signs", clsVitalSignsRec.strVitalSigns);
            }
            return Execute(clsQuery);
        }

        /// <summary>
        /// 删病人本次住院某一天的全部体征
        /// </summary>
        public int DeletePatVitalSignsRec(string strPatID, int nVisitID, DateTime dtRecordingDate)
        {
            // The day is a half-open range: the lower bound is midnight of dtRecordingDate's date
            // and the upper bound is the next midnight. So a value of 14:30 on some day clears
            // that whole day and nothing from the next.
            return Execute(Sql("DELETE FROM vital_signs_rec WHERE patient_id = :patient_id AND visit_id = :visit_id"
                + " AND recoding_date >= :day AND recoding_date < :next_day")
                .SetParam("patient_id", strPatID).SetParam("visit_id", nVisitID).SetParam("day", dtRecordingDate.Date).SetParam("next_day", dtRecordingDate.Date.AddDays(1)));
        }

        /// <summary>
        /// 病人本次住院记录日期在时间段内的体征
        /// </summary>
        public int GetPatVitalSignsRecList(string strPatientId, int nVisitId, DateTime dtStartDate, DateTime dtEndDate, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            // Both recoding_date bounds are inclusive and compare full values, so an end date at
            // midnight leaves out later times on that same day.
            return Fill(clsListVitalSignsRec, Sql("SELECT * FROM vital_signs_rec WHERE patient_id = :patient_id AND visit_id = :visit_id"
                + " AND recoding_date >= :dt_start AND recoding_date <= :dt_end ORDER BY recoding_date, time_point, vital_signs")
                .SetParam("patient_id", strPatientId).SetParam("visit_id", nVisitId).SetParam("dt_start", dtStartDate).SetParam("dt_end", dtEndDate), ReadVitalSignsRec);
        }

        /// <summary>
        /// 一组病人（病人ID、住院次）某一天的体征，项目表不空时只取其中的项目
        /// </summary>
        public int GetPatVitalSignsRecList(IHDVitalSignQry clsVitalSignQry, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM vital_signs_rec WHERE 1 = 1");
            // A null or empty patient list adds no patient condition, so the query then covers
            // every patient.
            int nPats = clsVitalSignQry.clsListPatientAndVisitId == null ? 0 : clsVitalSignQry.clsListPatientAndVisitId.Count;
            if (nPats > 0)
            {
                List<string> listCond = new List<string>();
                for (int i = 0; i < nPats; i++)
                {
                    // Numbered placeholders keep the pairs apart. With two pairs the clause is
                    // (patient_id = :patient_id0 AND visit_id = :visit_id0) OR (patient_id =
                    // :patient_id1 AND visit_id = :visit_id1), and the binding loop below fills
                    // them by the same index.
                    listCond.Add("(patient_id = :patient_id" + i + " AND visit_id = :visit_id" + i + ")");
                }
                sb.Append(" AND (" + string.Join(" OR ", listCond) + ")");
            }
            if (clsVitalSignQry.dtRecodingDate != null)
            {
                sb.Append(" AND recoding_date >= :day AND recoding_date < :next_day");
            }
            // An empty item list counts as no filter, which also keeps an empty IN list out of the
            // SQL.
            bool bItems = clsVitalSignQry.strListVitalSigns != null && clsVitalSignQry.strListVitalSigns.Count > 0;
            if (bItems)
            {
                sb.Append(" AND vital_signs IN (:items)");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY patient_id, visit_id, recoding_date, time_point, vital_signs").ToString());
            for (int i = 0; i < nPats; i++)
            {
                clsQuery.SetParam("patient_id" + i, clsVitalSignQry.clsListPatientAndVisitId[i].strPatientId).SetParam("visit_id" + i, clsVitalSignQry.clsListPatientAndVisitId[i].nVisitId);
            }
            if (clsVitalSignQry.dtRecodingDate != null)
            {
                // Only the date part is used: the day runs from its midnight up to, but not
                // including, the next midnight.
                clsQuery.SetParam("day", clsVitalSignQry.dtRecodingDate.Value.Date).SetParam("next_day", clsVitalSignQry.dtRecodingDate.Value.Date.AddDays(1));
            }
            if (bItems)
            {
                // SetParameterList expands :items into one bound value per item name.
                clsQuery.SetParameterList("items", clsVitalSignQry.strListVitalSigns);
            }
            return Fill(clsListVitalSignsRec, clsQuery, ReadVitalSignsRec);
        }

        /// <summary>
        /// 病人（各次住院）记录日期在起止之间的体征
        /// </summary>
        public int GetPatVitalSignsRecList(IHDVitalSignsRecQry clsVitalSignsRecQry, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            // patient_id is required and visit_id is never filtered, so rows from every visit of
            // the patient come back.
            StringBuilder sb = new StringBuilder("SELECT * FROM vital_signs_rec WHERE patient_id = :patient_id");
            // When both the single-day window and the from/to bounds are given, they are ANDed
            // together; a from later than the to returns nothing.
            if (clsVitalSignsRecQry.dtRecordingDate != null)
            {
                sb.Append(" AND recoding_date >= :day AND recoding_date < :next_day");
            }
            if (clsVitalSignsRecQry.dtRecordingDateFrom != null)
            {
                sb.Append(" AND recoding_date >= :dt_from");
            }
            if (clsVitalSignsRecQry.dtRecordingDateTo != null)
            {
                sb.Append(" AND recoding_date <= :dt_to");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY recoding_date, time_point, vital_signs").ToString()).SetParam("patient_id", clsVitalSignsRecQry.strPatientId);
            if (clsVitalSignsRecQry.dtRecordingDate != null)
            {
                clsQuery.SetParam("day", clsVitalSignsRecQry.dtRecordingDate.Value.Date).SetParam("next_day", clsVitalSignsRecQry.dtRecordingDate.Value.Date.AddDays(1));
            }
            if (clsVitalSignsRecQry.dtRecordingDateFrom != null)
            {
                clsQuery.SetParam("dt_from", clsVitalSignsRecQry.dtRecordingDateFrom);
            }
            if (clsVitalSignsRecQry.dtRecordingDateTo != null)
            {
                clsQuery.SetParam("dt_to", clsVitalSignsRecQry.dtRecordingDateTo);
            }
            return Fill(clsListVitalSignsRec, clsQuery, ReadVitalSignsRec);
        }

        /// <summary>
        /// 时间段内各项目的最大（bMax）或最小值，写成“项目:值;项目:值”，返回项目数
        /// </summary>
        public int GetExtremeVitalSignsValue(bool bMax, string strPatientId, int nVisitId, DateTime dtStartDate, DateTime dtEndDate, ref string strValues)
        {
            // MAX or MIN is spliced into the SQL text because an aggregate name cannot be a bound
            // parameter, and only those two words can reach it. NULL values are filtered out, so
            // each group has a value and the .Value below never meets a null.
            IList<System.Collections.IDictionary> list = Select(Sql("SELECT vital_signs, " + (bMax ? "MAX" : "MIN") + "(vital_signs_values) AS v"
                + " FROM vital_signs_rec WHERE patient_id = :patient_id AND visit_id = :visit_id AND recoding_date >= :dt_start"
                + " AND recoding_date <= :dt_end AND vital_signs_values IS NOT NULL GROUP BY vital_signs ORDER BY vital_signs")
                .SetParam("patient_id", strPatientId).SetParam("visit_id", nVisitId).SetParam("dt_start", dtStartDate).SetParam("dt_end", dtEndDate));
            List<string> listValue = new List<string>();
            foreach (System.Collections.IDictionary clsRow in list)
            {
                // InvariantCulture fixes the decimal point as a dot. For item A with values 37.2
                // and 38.5 and item B with 90, bMax true gives A:38.5;B:90.
                listValue.Add(ReadString(clsRow, "vital_signs") + ":" + ReadDouble(clsRow, "v").Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            strValues = string.Join(";", listValue);
            // Returns the number of items; when no value lies in the window, it returns 0 and
            // strValues is empty.
            return list.Count;
        }

        /// <summary>
        /// 病人本次住院某项目（如“出院”“死亡”）的最晚（bLast）或最早时间点，返回找到的行数
        /// </summary>
        public int GetVitalSignTimePoint(bool bLast, string strPatientID, int nVisitID, string strTimePoint, ref DateTime? dtTimePoint)
        {
            object objValue = Scalar(Sql("SELECT " + (bLast ? "MAX" : "MIN") + "(time_point) FROM vital_signs_rec"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND vital_signs = :vital_signs")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID).SetParam("vital_signs", strTimePoint));
            // MIN or MAX over no rows still returns one row holding NULL, which arrives as DBNull
            // or null. In that case 0 is returned and dtTimePoint keeps the caller's value.
            if (objValue == null || objValue is DBNull)
            {
                return 0;
            }
            dtTimePoint = Convert.ToDateTime(objValue);
            return 1;
        }
    }
}
