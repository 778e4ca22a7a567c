using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class MediaLibraryDAO
    {
        /// <summary>
        /// 多媒体库的新流水号
        /// </summary>
        public int FetchMediaLibrarySerialNo(ref long lSerialNO)
        {
            lSerialNO = NextVal("media_library_serial_no_seq");
            return 1;
        }

        /// <summary>
        /// 插入多媒体库记录
        /// </summary>
        public int InsertMediaLibrary(IHDMediaLibraryInfo c)
        {
            return Execute(Sql("INSERT INTO media_library (serial_no, patient_id, visit_id, media_type, media_name, class_type, class_name, apply_sheet_no, key_word, title, memo, src, enter_date)"
                + " VALUES (:serial_no, :patient_id, :visit_id, :media_type, :media_name, :class_type, :class_name,"
                + " :apply_sheet_no, :key_word, :title, :memo, :src, :enter_date)").P("serial_no", c.nSerialNO)
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("media_type", c.nMediaType)
                .P("media_name", c.strMediaName).P("class_type", c.strClassType).P("class_name", c.strClassName)
                .P("apply_sheet_no", c.strApplySheetNO).P("key_word", c.strKeyWord).P("title", c.strTitle)
                .P("memo", c.strMemo).P("src", c.strSrc).P("enter_date", c.dtEnterDate));
        }

        /// <summary>
        /// 按流水号删多媒体库记录
        /// </summary>
        public int DeleteMediaLibrary(IHDMediaLibraryInfoList clsList)
        {
            int nRows = 0;
            foreach (IHDMediaLibraryInfo c in clsList)
            {
                nRows += Execute(Sql("DELETE FROM media_library WHERE serial_no = :serial_no").P("serial_no", c.nSerialNO));
            }
            return nRows;
        }

        /// <summary>
        /// 按流水号改多媒体库记录
        /// </summary>
        public int UpdateMediaLibrary(IHDMediaLibraryInfo c)
        {
            return Execute(Sql("UPDATE media_library SET patient_id = :patient_id, visit_id = :visit_id, media_type = :media_type, media_name"
                + " = :media_name, class_type = :class_type, class_name = :class_name, apply_sheet_no = :apply_sheet_no, key_word"
                + " = :key_word, title = :title, memo = :memo, src = :src, enter_date = :enter_date"
                + " WHERE serial_no = :serial_no").P("serial_no", c.nSerialNO)
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("media_type", c.nMediaType)
                .P("media_name", c.strMediaName).P("class_type", c.strClassType).P("class_name", c.strClassName)
                .P("apply_sheet_no", c.strApplySheetNO).P("key_word", c.strKeyWord).P("title", c.strTitle)
                .P("memo", c.strMemo).P("src", c.strSrc).P("enter_date", c.dtEnterDate));
        }

        /// <summary>
        /// 查多媒体库（关键字、标题、备注按包含查）
        /// </summary>
        public int SearchMediaLibrary(IHDMediaLibraryQry q, ref IHDMediaLibraryInfoList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM media_library WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND visit_id = :visit_id");
            if (q.nMediaType != null) sb.Append(" AND media_type = :media_type");
            if (q.strClassType != null) sb.Append(" AND class_type = :class_type");
            if (q.strApplySheetNO != null) sb.Append(" AND apply_sheet_no = :apply_sheet_no");
            if (q.strKeyWord != null) sb.Append(" AND key_word LIKE '%' || :key_word || '%'");
            if (q.strTitle != null) sb.Append(" AND title LIKE '%' || :title || '%'");
            if (q.strMemo != null) sb.Append(" AND memo LIKE '%' || :memo || '%'");
            ISQLQuery s = Sql(sb.Append(" ORDER BY serial_no").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.nMediaType != null) s.P("media_type", q.nMediaType);
            if (q.strClassType != null) s.P("class_type", q.strClassType);
            if (q.strApplySheetNO != null) s.P("apply_sheet_no", q.strApplySheetNO);
            if (q.strKeyWord != null) s.P("key_word", q.strKeyWord);
            if (q.strTitle != null) s.P("title", q.strTitle);
            if (q.strMemo != null) s.P("memo", q.strMemo);
            return Fill(clsList, s, r =>
            {
                IHDMediaLibraryInfo c = new IHDMediaLibraryInfo();
                c.nSerialNO = L(r, "serial_no");
                c.strPatientID = S(r, "patient_id");
                c.nVisitID = N(r, "visit_id");
                c.nMediaType = N(r, "media_type");
                c.strMediaName = S(r, "media_name");
                c.strClassType = S(r, "class_type");
                c.strClassName = S(r, "class_name");
                c.strApplySheetNO = S(r, "apply_sheet_no");
                c.strKeyWord = S(r, "key_word");
                c.strTitle = S(r, "title");
                c.strMemo = S(r, "memo");
                c.strSrc = S(r, "src");
                c.dtEnterDate = DT(r, "enter_date");
                return c;
            });
        }
    }
}
