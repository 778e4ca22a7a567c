using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class IHDPatExamAppointListDAO
    {
        /// <summary>
        /// 病人的预约申请单
        /// </summary>
        public int GetPatExamAppointsList(IHDPatExamQry clsQry, IHDPatExamList clsList)
        {
            return new IHDPatExamDAO(m_clsSession).GetPatExamList(true, clsQry, clsList);
        }

        /// <summary>
        /// 护士的检查消息
        /// </summary>
        public int SearchNurseMessageInfoList(IHDMessageQry clsQry, IHDMessageInfoList clsList)
        {
            return new ExamAppointsDAO(m_clsSession).SearchMessageInfoList(clsQry, clsList);
        }

        /// <summary>
        /// 检查号的检查状态（检查主记录）
        /// </summary>
        public int GetExamOrderStatus(string strExamNo, ref IHDEnumResultStatus? eResultStatus)
        {
            System.Collections.Generic.IList<System.Collections.IDictionary> listRow = Select(Sql("SELECT result_status FROM exam_master WHERE exam_no = :exam_no").P("exam_no", strExamNo));
            if (listRow.Count > 0)
            {
                eResultStatus = E<IHDEnumResultStatus>(listRow[0], "result_status");
            }
            return listRow.Count;
        }

        /// <summary>
        /// 检查预约的查询条件：bAppoints 为真时查预约申请单（不按状态），否则查检查主记录
        /// </summary>
        private ISQLQuery Query(string strSelect, bool bAppoints, IHDPatExamAppointQry clsQry, string strTail)
        {
            bool bStatus = !bAppoints && clsQry.eListResultStatus != null && clsQry.eListResultStatus.Count > 0;
            StringBuilder sb = new StringBuilder("SELECT " + strSelect + " FROM " + (bAppoints ? "exam_appoints" : "exam_master") + " m"
                + " LEFT JOIN pats_in_hospital p ON p.patient_id = m.patient_id AND p.visit_id = m.visit_id LEFT JOIN dept_dict d ON d.dept_code = p.dept_code WHERE 1 = 1");
            if (clsQry.nVisitID != null) sb.Append(" AND m.visit_id = :visit_id");
            if (clsQry.strPatientID != null) sb.Append(" AND m.patient_id = :patient_id");
            if (clsQry.strListReqDept != null && clsQry.strListReqDept.Count > 0) sb.Append(" AND m.req_dept IN (:req_depts)");
            if (clsQry.dtScheduledDateTimeFrom != null) sb.Append(" AND m.scheduled_date >= :scheduled_from");
            if (clsQry.dtScheduledDateTimeTo != null) sb.Append(" AND m.scheduled_date <= :scheduled_to");
            if (bStatus) sb.Append(" AND m.result_status IN (:states)");
            if (clsQry.strWardCode != null) sb.Append(" AND p.ward_code = :ward_code");
            if (clsQry.strDeptCode != null) sb.Append(" AND p.dept_code = :dept_code");
            ISQLQuery q = Sql(sb.Append(strTail).ToString());
            if (clsQry.nVisitID != null) q.P("visit_id", clsQry.nVisitID);
            if (clsQry.strPatientID != null) q.P("patient_id", clsQry.strPatientID);
            if (clsQry.strListReqDept != null && clsQry.strListReqDept.Count > 0) q.SetParameterList("req_depts", clsQry.strListReqDept);
            if (clsQry.dtScheduledDateTimeFrom != null) q.P("scheduled_from", clsQry.dtScheduledDateTimeFrom);
            if (clsQry.dtScheduledDateTimeTo != null) q.P("scheduled_to", clsQry.dtScheduledDateTimeTo);
            if (bStatus) q.SetParameterList("states", clsQry.eListResultStatus.ConvertAll(e => (int)e));
            if (clsQry.strWardCode != null) q.P("ward_code", clsQry.strWardCode);
            if (clsQry.strDeptCode != null) q.P("dept_code", clsQry.strDeptCode);
            return q;
        }

        /// <summary>
        /// 检查预约条数
        /// </summary>
        public int Count(bool bAppoints, IHDPatExamAppointQry clsQry, ref int nCount)
        {
            nCount = System.Convert.ToInt32(Scalar(Query("COUNT(*)", bAppoints, clsQry, "")));
            return nCount;
        }

        /// <summary>
        /// 检查预约列表；nPageSize 大于 0 时只取第 nPageIndex 页（从 0 起），nPageCount 为总页数
        /// </summary>
        public int Search(bool bAppoints, int nPageIndex, int nPageSize, ref int nPageCount, IHDPatExamAppointQry clsQry, IHDPatExamAppointList clsList)
        {
            string strTail = " ORDER BY m.scheduled_date, m.exam_no";
            ISQLQuery q;
            if (nPageSize > 0)
            {
                int nTotal = 0;
                Count(bAppoints, clsQry, ref nTotal);
                nPageCount = (nTotal + nPageSize - 1) / nPageSize;
                q = Query("m.*, p.bed_no, d.dept_name", bAppoints, clsQry, strTail + " LIMIT :page_size OFFSET :page_offset");
                q.P("page_size", nPageSize).P("page_offset", nPageIndex * nPageSize);
            }
            else
            {
                q = Query("m.*, p.bed_no, d.dept_name", bAppoints, clsQry, strTail);
            }
            IHDPatExamDAO clsPatExamDAO = new IHDPatExamDAO(m_clsSession);
            return Fill(clsList, q, r => new IHDPatExamAppoint
            {
                strExamNo = S(r, "exam_no"),
                strReqDept = S(r, "req_dept"),
                nBedNo = N(r, "bed_no"),
                strPatientID = S(r, "patient_id"),
                strInpNo = S(r, "inp_no"),
                strName = S(r, "name"),
                strSex = S(r, "sex"),
                dtDateOfBirth = DT(r, "date_of_birth"),
                strExamClass = S(r, "exam_class"),
                strExamSubClass = S(r, "exam_sub_class"),
                dtReqDateTime = DT(r, "req_date_time"),
                dtScheduledDate = DT(r, "scheduled_date"),
                strDeptName = S(r, "dept_name"),
                strNotice = S(r, "notice"),
                eReultStatus = E<IHDEnumResultStatus>(r, "result_status"),
                clsListExamItem = clsPatExamDAO.GetPatExamItems(S(r, "exam_no"))
            });
        }
    }
}
