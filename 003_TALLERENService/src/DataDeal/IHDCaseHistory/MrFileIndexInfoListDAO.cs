/*
 * Lists mr_file_index rows for one patient, narrowed by visit and by file number when those are
 * given. Each row is mapped, including its storage-media and connection columns, onto a new
 * IHDDBMrFileIndex added to the caller's list.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrFileIndexInfoListDAO：数据访问
    /// </summary>
    public class MrFileIndexInfoListDAO : DAOBase
    {
        public MrFileIndexInfoListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病历文件目录行，按文件号排序
        /// </summary>
        public int GetMrFileIndexInfo(IHDMrFileIndexQry clsMrFileIndexQry, ref IHDDBMrFileIndexList clsList)
        {
            // patient_id is always part of the filter; the rule layer requires it.
            StringBuilder sb = new StringBuilder("SELECT * FROM mr_file_index WHERE patient_id = :patient_id");
            // A null visit or file number means no filter on that column.
            if (clsMrFileIndexQry.nVisitId != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsMrFileIndexQry.nFileNo != null)
            {
                sb.Append(" AND file_no = :file_no");
            }
            // For example, nVisitId 3 with nFileNo null gives "... WHERE patient_id = :patient_id
            // AND visit_id = :visit_id ORDER BY visit_id, file_no".
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY visit_id, file_no").ToString()).SetParam("patient_id", clsMrFileIndexQry.strPatientId);
            // Each optional bind must use the same condition as its append above.
            if (clsMrFileIndexQry.nVisitId != null)
            {
                clsQuery.SetParam("visit_id", clsMrFileIndexQry.nVisitId);
            }
            if (clsMrFileIndexQry.nFileNo != null)
            {
                clsQuery.SetParam("file_no", clsMrFileIndexQry.nFileNo);
            }
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDDBMrFileIndex clsDBMrFileIndex = new IHDDBMrFileIndex();
                clsDBMrFileIndex.strPatientId = ReadString(clsRow, "patient_id");
                clsDBMrFileIndex.nVisitId = ReadInt(clsRow, "visit_id");
                clsDBMrFileIndex.nFileNo = ReadInt(clsRow, "file_no");
                clsDBMrFileIndex.strTopic = ReadString(clsRow, "topic");
                clsDBMrFileIndex.strCreatorName = ReadString(clsRow, "creator_name");
                clsDBMrFileIndex.strCreatorId = ReadString(clsRow, "creator_id");
                clsDBMrFileIndex.dtCreateDateTime = ReadDateTime(clsRow, "create_date_time");
                clsDBMrFileIndex.dtLastModifyDateTime = ReadDateTime(clsRow, "last_modify_date_time");
                // The media and host columns say where the file is stored; current_media is read
                // as a single char.
                clsDBMrFileIndex.strMediaName = ReadString(clsRow, "media_name");
                clsDBMrFileIndex.strMediaType = ReadString(clsRow, "media_type");
                clsDBMrFileIndex.strHostName = ReadString(clsRow, "host_name");
                clsDBMrFileIndex.strPort = ReadString(clsRow, "port");
                clsDBMrFileIndex.strUserName = ReadString(clsRow, "user_name");
                clsDBMrFileIndex.strUserPwd = ReadString(clsRow, "user_pwd");
                clsDBMrFileIndex.chCurrentMedia = ReadChar(clsRow, "current_media");
                clsDBMrFileIndex.strFileName = ReadString(clsRow, "file_name");
                return clsDBMrFileIndex;
            });
        }
    }
}
