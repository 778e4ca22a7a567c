/*
 * Records where an ECG file is stored by inserting one ecg_path_data row holding the exam number,
 * media and path.
 */
using NHibernate;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// EcgPathDataDAO：数据访问
    /// </summary>
    public class EcgPathDataDAO : DAOBase
    {
        public EcgPathDataDAO(ISession session) : base(session) { }

        /// <summary>
        /// 新增心电图文件路径
        /// </summary>
        public int InsertEcgPathInfo(string strExamNo, string strMedia, string strPath)
        {
            return Execute(Sql("INSERT INTO ecg_path_data (exam_no, media, path) VALUES (:exam_no, :media, :path)")
                .SetParam("exam_no", strExamNo).SetParam("media", strMedia).SetParam("path", strPath));
        }
    }
}
