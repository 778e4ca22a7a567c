/*
 * Reads and writes the sketch class index, a byte blob kept in this table's row.
 */
using System.Collections.Generic;
using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// SketchClassIndexDAO：数据访问
    /// </summary>
    public class SketchClassIndexDAO : DAOBase
    {
        public SketchClassIndexDAO(ISession session) : base(session) { }

        /// <summary>
        /// 简图分类索引的内容（表中只有一行）
        /// </summary>
        public int GetSketchClassIndex(ref byte[] content)
        {
            List<byte[]> list = new List<byte[]>();
            int nCount = Fill(list, Sql("SELECT content FROM sketch_class_index LIMIT 1"), clsRow => (byte[])ReadValue(clsRow, "content"));
            // With no row, content keeps the caller's value.
            if (nCount > 0)
            {
                content = list[0];
            }
            return nCount;
        }

        /// <summary>
        /// 改写简图分类索引，表中还没有时插入
        /// </summary>
        public int UpdateSketchClassIndex(byte[] content)
        {
            int nCount = Execute(Sql("UPDATE sketch_class_index SET content = :content").SetParam("content", content));
            // The UPDATE has no WHERE, so it rewrites every row. An empty table gives 0 here and
            // the INSERT then returns 1, while an existing row returns 1 from the UPDATE alone.
            if (nCount == 0)
            {
                nCount = Execute(Sql("INSERT INTO sketch_class_index (content) VALUES (:content)").SetParam("content", content));
            }
            return nCount;
        }
    }
}
