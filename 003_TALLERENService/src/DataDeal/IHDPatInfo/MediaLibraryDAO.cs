/*
 * Stores and searches media library records, one row per serial_no in media_library. A new
 * record's key is first drawn with FetchMediaLibrarySerialNo and then written by
 * InsertMediaLibrary. UpdateMediaLibrary and DeleteMediaLibrary address existing rows by that same
 * serial_no. SearchMediaLibrary builds its SQL from whichever query fields are non-null, using
 * exact matches for IDs and codes and substring matches for keyword, title and memo, and maps each
 * row back into an IHDMediaLibraryInfo. The write methods return the affected-row counts that
 * Execute reports.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// MediaLibraryDAO：数据访问
    /// </summary>
    public class MediaLibraryDAO : DAOBase
    {
        public MediaLibraryDAO(ISession session) : base(session) { }

        /// <summary>
        /// 多媒体库的新流水号
        /// </summary>
        public int FetchMediaLibrarySerialNo(ref long lSerialNO)
        {
            // The number is taken from the media_library_serial_no_seq sequence, not computed from
            // existing rows. The caller stores it in nSerialNO before calling InsertMediaLibrary.
            lSerialNO = NextVal("media_library_serial_no_seq");
            // The return value is always 1; the serial number itself comes back only through
            // lSerialNO.
            return 1;
        }

        /// <summary>
        /// 插入多媒体库记录
        /// </summary>
        public int InsertMediaLibrary(IHDMediaLibraryInfo clsMediaLibraryInfo)
        {
            // All thirteen columns are written from the object, including serial_no. The caller
            // must already have set serial_no, because nothing here assigns a key.
            return Execute(Sql("INSERT INTO media_library (serial_no, patient_id, visit_id, media_type, media_name, class_type, class_name, apply_sheet_no, key_word, title, memo, src, enter_date)"
                + " VALUES (:serial_no, :patient_id, :visit_id, :media_type, :media_name, :class_type, :class_name,"
                + " :apply_sheet_no, :key_word, :title, :memo, :src, :enter_date)").SetParam("serial_no", clsMediaLibraryInfo.nSerialNO)
                .SetParam("patient_id", clsMediaLibraryInfo.strPatientID).SetParam("visit_id", clsMediaLibraryInfo.nVisitID).SetParam("media_type", clsMediaLibraryInfo.nMediaType)
                .SetParam("media_name", clsMediaLibraryInfo.strMediaName).SetParam("class_type", clsMediaLibraryInfo.strClassType).SetParam("class_name", clsMediaLibraryInfo.strClassName)
                .SetParam("apply_sheet_no", clsMediaLibraryInfo.strApplySheetNO).SetParam("key_word", clsMediaLibraryInfo.strKeyWord).SetParam("title", clsMediaLibraryInfo.strTitle)
                .SetParam("memo", clsMediaLibraryInfo.strMemo).SetParam("src", clsMediaLibraryInfo.strSrc).SetParam("enter_date", clsMediaLibraryInfo.dtEnterDate));
        }

        /// <summary>
        /// 按流水号删多媒体库记录
        /// </summary>
        public int DeleteMediaLibrary(IHDMediaLibraryInfoList clsList)
        {
            // Each entry gets its own DELETE by serial_no, and the affected counts are added up.
            // An empty list runs no SQL and returns 0. A serial number with no row, or one
            // repeated in the list, adds 0. For example, three entries where one serial number is
            // unknown give 2. Only nSerialNO is read from each entry.
            int nRows = 0;
            foreach (IHDMediaLibraryInfo clsMediaLibraryInfo in clsList)
            {
                nRows += Execute(Sql("DELETE FROM media_library WHERE serial_no = :serial_no").SetParam("serial_no", clsMediaLibraryInfo.nSerialNO));
            }
            return nRows;
        }

        /// <summary>
        /// 按流水号改多媒体库记录
        /// </summary>
        public int UpdateMediaLibrary(IHDMediaLibraryInfo clsMediaLibraryInfo)
        {
            // All twelve columns other than serial_no are replaced by the object's values, so the
            // object should carry every current value, not just the changed ones. The result is 0
            // when no row has that serial_no.
            return Execute(Sql("UPDATE media_library SET patient_id = :patient_id, visit_id = :visit_id, media_type = :media_type, media_name"
                + " = :media_name, class_type = :class_type, class_name = :class_name, apply_sheet_no = :apply_sheet_no, key_word"
                + " = :key_word, title = :title, memo = :memo, src = :src, enter_date = :enter_date"
                + " WHERE serial_no = :serial_no").SetParam("serial_no", clsMediaLibraryInfo.nSerialNO)
                .SetParam("patient_id", clsMediaLibraryInfo.strPatientID).SetParam("visit_id", clsMediaLibraryInfo.nVisitID).SetParam("media_type", clsMediaLibraryInfo.nMediaType)
                .SetParam("media_name", clsMediaLibraryInfo.strMediaName).SetParam("class_type", clsMediaLibraryInfo.strClassType).SetParam("class_name", clsMediaLibraryInfo.strClassName)
                .SetParam("apply_sheet_no", clsMediaLibraryInfo.strApplySheetNO).SetParam("key_word", clsMediaLibraryInfo.strKeyWord).SetParam("title", clsMediaLibraryInfo.strTitle)
                .SetParam("memo", clsMediaLibraryInfo.strMemo).SetParam("src", clsMediaLibraryInfo.strSrc).SetParam("enter_date", clsMediaLibraryInfo.dtEnterDate));
        }

        /// <summary>
        /// 查多媒体库（关键字、标题、备注按包含查）
        /// </summary>
        public int SearchMediaLibrary(IHDMediaLibraryQry clsMediaLibraryQry, ref IHDMediaLibraryInfoList clsList)
        {
            // WHERE 1 = 1 lets each optional filter below start with AND, whether or not an
            // earlier filter was added. A null query field means no filter on that column.
            StringBuilder sb = new StringBuilder("SELECT * FROM media_library WHERE 1 = 1");
            if (clsMediaLibraryQry.strPatientID != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (clsMediaLibraryQry.nVisitID != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsMediaLibraryQry.nMediaType != null)
            {
                sb.Append(" AND media_type = :media_type");
            }
            if (clsMediaLibraryQry.strClassType != null)
            {
                sb.Append(" AND class_type = :class_type");
            }
            if (clsMediaLibraryQry.strApplySheetNO != null)
            {
                sb.Append(" AND apply_sheet_no = :apply_sheet_no");
            }
            if (clsMediaLibraryQry.strKeyWord != null)
            {
                // The substring match is built in SQL by wrapping the value in % on both sides, so
                // a key_word value of ab matches xaby. An empty string becomes %%, which matches
                // every row whose key_word is not NULL, so it still drops rows where the column is
                // NULL. A % or _ inside the value also acts as a wildcard.
                sb.Append(" AND key_word LIKE '%' || :key_word || '%'");
            }
            if (clsMediaLibraryQry.strTitle != null)
            {
                sb.Append(" AND title LIKE '%' || :title || '%'");
            }
            if (clsMediaLibraryQry.strMemo != null)
            {
                sb.Append(" AND memo LIKE '%' || :memo || '%'");
            }
            // The bindings below repeat the same null tests as the clauses above, so each named
            // parameter is bound exactly when its placeholder is in the SQL. A new filter has to
            // be added to both halves.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY serial_no").ToString());
            if (clsMediaLibraryQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsMediaLibraryQry.strPatientID);
            }
            if (clsMediaLibraryQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsMediaLibraryQry.nVisitID);
            }
            if (clsMediaLibraryQry.nMediaType != null)
            {
                clsQuery.SetParam("media_type", clsMediaLibraryQry.nMediaType);
            }
            if (clsMediaLibraryQry.strClassType != null)
            {
                clsQuery.SetParam("class_type", clsMediaLibraryQry.strClassType);
            }
            if (clsMediaLibraryQry.strApplySheetNO != null)
            {
                clsQuery.SetParam("apply_sheet_no", clsMediaLibraryQry.strApplySheetNO);
            }
            if (clsMediaLibraryQry.strKeyWord != null)
            {
                clsQuery.SetParam("key_word", clsMediaLibraryQry.strKeyWord);
            }
            if (clsMediaLibraryQry.strTitle != null)
            {
                clsQuery.SetParam("title", clsMediaLibraryQry.strTitle);
            }
            if (clsMediaLibraryQry.strMemo != null)
            {
                clsQuery.SetParam("memo", clsMediaLibraryQry.strMemo);
            }
            // Rows arrive ordered by serial_no. serial_no is read as a long, matching the
            // sequence-drawn key that FetchMediaLibrarySerialNo returns.
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDMediaLibraryInfo clsMediaLibraryInfo = new IHDMediaLibraryInfo();
                clsMediaLibraryInfo.nSerialNO = ReadLong(clsRow, "serial_no");
                clsMediaLibraryInfo.strPatientID = ReadString(clsRow, "patient_id");
                clsMediaLibraryInfo.nVisitID = ReadInt(clsRow, "visit_id");
                clsMediaLibraryInfo.nMediaType = ReadInt(clsRow, "media_type");
                clsMediaLibraryInfo.strMediaName = ReadString(clsRow, "media_name");
                clsMediaLibraryInfo.strClassType = ReadString(clsRow, "class_type");
                clsMediaLibraryInfo.strClassName = ReadString(clsRow, "class_name");
                clsMediaLibraryInfo.strApplySheetNO = ReadString(clsRow, "apply_sheet_no");
                clsMediaLibraryInfo.strKeyWord = ReadString(clsRow, "key_word");
                clsMediaLibraryInfo.strTitle = ReadString(clsRow, "title");
                clsMediaLibraryInfo.strMemo = ReadString(clsRow, "memo");
                clsMediaLibraryInfo.strSrc = ReadString(clsRow, "src");
                clsMediaLibraryInfo.dtEnterDate = ReadDateTime(clsRow, "enter_date");
                return clsMediaLibraryInfo;
            });
        }
    }
}
