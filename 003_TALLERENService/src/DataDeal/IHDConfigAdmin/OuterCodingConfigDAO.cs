/*
 * Looks up the outer code length configured for a dictionary table.
 */
using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// OuterCodingConfigDAO：数据访问
    /// </summary>
    public class OuterCodingConfigDAO : DAOBase
    {
        public OuterCodingConfigDAO(ISession session) : base(session) { }

        /// <summary>
        /// 字典表（名字不分大小写）的外码长度
        /// </summary>
        public int GetLengthByDictName(string strDictName, ref int nOuterCodeLength)
        {
            System.Collections.Generic.List<int?> list = new System.Collections.Generic.List<int?>();
            // UPPER on both sides matches names regardless of case, so dept_dict finds DEPT_DICT.
            int nCount = Fill(list, Sql("SELECT outer_code_length FROM outer_coding_config WHERE UPPER(dict_name) = UPPER(:dict_name)").SetParam("dict_name", strDictName), clsRow => ReadInt(clsRow, "outer_code_length"));
            // The ref value keeps the caller's value when nothing matches or the length is NULL.
            // With no ORDER BY, several matches use whichever row comes back first.
            if (nCount > 0 && list[0] != null)
            {
                nOuterCodeLength = list[0].Value;
            }
            return nCount;
        }
    }
}
