using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    public partial class MrFileIndexInfoListDAO
    {
        /// <summary>
        /// 病历文件目录行，按文件号排序
        /// </summary>
        public int GetMrFileIndexInfo(IHDMrFileIndexQry q, ref IHDDBMrFileIndexList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM mr_file_index WHERE patient_id = :patient_id");
            if (q.nVisitId != null) sb.Append(" AND visit_id = :visit_id");
            if (q.nFileNo != null) sb.Append(" AND file_no = :file_no");
            ISQLQuery s = Sql(sb.Append(" ORDER BY visit_id, file_no").ToString()).P("patient_id", q.strPatientId);
            if (q.nVisitId != null) s.P("visit_id", q.nVisitId);
            if (q.nFileNo != null) s.P("file_no", q.nFileNo);
            return Fill(clsList, s, r =>
            {
                IHDDBMrFileIndex c = new IHDDBMrFileIndex();
                c.strPatientId = S(r, "patient_id");
                c.nVisitId = N(r, "visit_id");
                c.nFileNo = N(r, "file_no");
                c.strTopic = S(r, "topic");
                c.strCreatorName = S(r, "creator_name");
                c.strCreatorId = S(r, "creator_id");
                c.dtCreateDateTime = DT(r, "create_date_time");
                c.dtLastModifyDateTime = DT(r, "last_modify_date_time");
                c.strMediaName = S(r, "media_name");
                c.strMediaType = S(r, "media_type");
                c.strHostName = S(r, "host_name");
                c.strPort = S(r, "port");
                c.strUserName = S(r, "user_name");
                c.strUserPwd = S(r, "user_pwd");
                c.chCurrentMedia = C(r, "current_media");
                c.strFileName = S(r, "file_name");
                return c;
            });
        }
    }
}
