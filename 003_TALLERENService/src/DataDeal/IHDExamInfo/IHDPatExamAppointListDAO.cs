/*
 * Serves appointment and exam-master lookups by patient, ward, department and schedule. Query
 * builds one filtered statement against exam_appoints or exam_master, chosen by bAppoints. Count
 * and Search both use it; Search adds ordering and optional paging, and loads each row's exam
 * items through IHDPatExamDAO. Patient appointment lists and nurse messages go to IHDPatExamDAO
 * and ExamAppointsDAO, both built on this DAO's session. GetExamOrderStatus reads one status
 * straight from exam_master.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDPatExamAppointListDAO：数据访问
    /// </summary>
    public class IHDPatExamAppointListDAO : DAOBase
    {
        public IHDPatExamAppointListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人的预约申请单
        /// </summary>
        public int GetPatExamAppointsList(IHDPatExamQry clsQry, IHDPatExamList clsList)
        {
            // Passing true makes IHDPatExamDAO read exam_appoints instead of exam_master.
            return new IHDPatExamDAO(m_clsSession).GetPatExamList(true, clsQry, clsList);
        }

        /// <summary>
        /// 护士的检查消息
        /// </summary>
        public int SearchNurseMessageInfoList(IHDMessageQry clsQry, IHDMessageInfoList clsList)
        {
            // The new DAO is built over the same m_clsSession, so it works in the same session as
            // this one.
            return new ExamAppointsDAO(m_clsSession).SearchMessageInfoList(clsQry, clsList);
        }

        /// <summary>
        /// 检查号的检查状态（检查主记录）
        /// </summary>
        public int GetExamOrderStatus(string strExamNo, ref IHDEnumResultStatus? eResultStatus)
        {
            System.Collections.Generic.IList<System.Collections.IDictionary> listRow = Select(Sql("SELECT result_status FROM exam_master WHERE exam_no = :exam_no").SetParam("exam_no", strExamNo));
            // When no exam row exists, eResultStatus keeps whatever the caller passed in, and the
            // returned 0 is the only sign of that.
            if (listRow.Count > 0)
            {
                eResultStatus = ReadEnum<IHDEnumResultStatus>(listRow[0], "result_status");
            }
            return listRow.Count;
        }

        /// <summary>
        /// 检查预约的查询条件：bAppoints 为真时查预约申请单（不按状态），否则查检查主记录
        /// </summary>
        private ISQLQuery Query(string strSelect, bool bAppoints, IHDPatExamAppointQry clsQry, string strTail)
        {
            // Status filtering applies only to exam_master. For appointments eListResultStatus is
            // ignored, and a null or empty list means no status filter on either table.
            bool bStatus = !bAppoints && clsQry.eListResultStatus != null && clsQry.eListResultStatus.Count > 0;
            // The fixed condition 1 = 1 lets every optional filter start with AND. Both tables
            // take the alias m so the same filter text fits either. The pats_in_hospital join
            // supplies the bed number and current department, and the ward and department filters
            // test its columns.
            StringBuilder sb = new StringBuilder("SELECT " + strSelect + " FROM " + (bAppoints ? "exam_appoints" : "exam_master") + " m"
                + " LEFT JOIN pats_in_hospital p ON p.patient_id = m.patient_id AND p.visit_id = m.visit_id LEFT JOIN dept_dict d ON d.dept_code = p.dept_code WHERE 1 = 1");
            // Each condition appended here has a twin in the binding block below with the same
            // test. A new filter must be added to both, or a placeholder stays unbound.
            if (clsQry.nVisitID != null)
            {
                sb.Append(" AND m.visit_id = :visit_id");
            }
            if (clsQry.strPatientID != null)
            {
                sb.Append(" AND m.patient_id = :patient_id");
            }
            if (clsQry.strListReqDept != null && clsQry.strListReqDept.Count > 0)
            {
                // The number of values in the IN list is set when SetParameterList binds
                // strListReqDept below.
                sb.Append(" AND m.req_dept IN (:req_depts)");
            }
            if (clsQry.dtScheduledDateTimeFrom != null)
            {
                sb.Append(" AND m.scheduled_date >= :scheduled_from");
            }
            if (clsQry.dtScheduledDateTimeTo != null)
            {
                sb.Append(" AND m.scheduled_date <= :scheduled_to");
            }
            if (bStatus)
            {
                sb.Append(" AND m.result_status IN (:states)");
            }
            if (clsQry.strWardCode != null)
            {
                sb.Append(" AND p.ward_code = :ward_code");
            }
            if (clsQry.strDeptCode != null)
            {
                sb.Append(" AND p.dept_code = :dept_code");
            }
            // strTail goes after all the filters, so ORDER BY and LIMIT come last; Count passes an
            // empty tail.
            ISQLQuery clsQuery = Sql(sb.Append(strTail).ToString());
            if (clsQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsQry.nVisitID);
            }
            if (clsQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsQry.strPatientID);
            }
            if (clsQry.strListReqDept != null && clsQry.strListReqDept.Count > 0)
            {
                clsQuery.SetParameterList("req_depts", clsQry.strListReqDept);
            }
            if (clsQry.dtScheduledDateTimeFrom != null)
            {
                clsQuery.SetParam("scheduled_from", clsQry.dtScheduledDateTimeFrom);
            }
            if (clsQry.dtScheduledDateTimeTo != null)
            {
                clsQuery.SetParam("scheduled_to", clsQry.dtScheduledDateTimeTo);
            }
            if (bStatus)
            {
                // Status enum values are sent as their integer values.
                clsQuery.SetParameterList("states", clsQry.eListResultStatus.ConvertAll(eValue => (int)eValue));
            }
            if (clsQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsQry.strWardCode);
            }
            if (clsQry.strDeptCode != null)
            {
                clsQuery.SetParam("dept_code", clsQry.strDeptCode);
            }
            return clsQuery;
        }

        /// <summary>
        /// 检查预约条数
        /// </summary>
        public int Count(bool bAppoints, IHDPatExamAppointQry clsQry, ref int nCount)
        {
            // The count query has no ORDER BY. The same count is both stored in nCount and
            // returned.
            nCount = System.Convert.ToInt32(Scalar(Query("COUNT(*)", bAppoints, clsQry, "")));
            return nCount;
        }

        /// <summary>
        /// 检查预约列表；nPageSize 大于 0 时只取第 nPageIndex 页（从 0 起），nPageCount 为总页数
        /// </summary>
        public int Search(bool bAppoints, int nPageIndex, int nPageSize, ref int nPageCount, IHDPatExamAppointQry clsQry, IHDPatExamAppointList clsList)
        {
            // Ordering by scheduled date, then exam number, fixes the row order, so page
            // boundaries stay put between calls while the data is unchanged.
            string strTail = " ORDER BY m.scheduled_date, m.exam_no";
            ISQLQuery clsQuery;
            // An nPageSize of 0 or less fetches every matching row and leaves nPageCount as passed
            // in.
            if (nPageSize > 0)
            {
                int nTotal = 0;
                // A separate COUNT with the same filters runs before the page query.
                Count(bAppoints, clsQry, ref nTotal);
                // Rounds up: 45 rows at size 20 give (45 + 19) / 20 = 3 pages, and 0 rows give 0
                // pages.
                nPageCount = (nTotal + nPageSize - 1) / nPageSize;
                clsQuery = Query("m.*, p.bed_no, d.dept_name", bAppoints, clsQry, strTail + " LIMIT :page_size OFFSET :page_offset");
                // Pages count from 0, so page 2 at size 20 skips 40 rows. An index past the last
                // page returns no rows.
                clsQuery.SetParam("page_size", nPageSize).SetParam("page_offset", nPageIndex * nPageSize);
            }
            else
            {
                clsQuery = Query("m.*, p.bed_no, d.dept_name", bAppoints, clsQry, strTail);
            }
            // One IHDPatExamDAO serves all rows, and each row costs one more query for its items
            // in exam_items.
            IHDPatExamDAO clsPatExamDAO = new IHDPatExamDAO(m_clsSession);
            return Fill(clsList, clsQuery, clsRow => new IHDPatExamAppoint
            {
                strExamNo = ReadString(clsRow, "exam_no"),
                strReqDept = ReadString(clsRow, "req_dept"),
                nBedNo = ReadInt(clsRow, "bed_no"),
                strPatientID = ReadString(clsRow, "patient_id"),
                strInpNo = ReadString(clsRow, "inp_no"),
                strName = ReadString(clsRow, "name"),
                strSex = ReadString(clsRow, "sex"),
                dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth"),
                strExamClass = ReadString(clsRow, "exam_class"),
                strExamSubClass = ReadString(clsRow, "exam_sub_class"),
                dtReqDateTime = ReadDateTime(clsRow, "req_date_time"),
                dtScheduledDate = ReadDateTime(clsRow, "scheduled_date"),
                strDeptName = ReadString(clsRow, "dept_name"),
                strNotice = ReadString(clsRow, "notice"),
                eReultStatus = ReadEnum<IHDEnumResultStatus>(clsRow, "result_status"),
                clsListExamItem = clsPatExamDAO.GetPatExamItems(ReadString(clsRow, "exam_no"))
            });
        }
    }
}
