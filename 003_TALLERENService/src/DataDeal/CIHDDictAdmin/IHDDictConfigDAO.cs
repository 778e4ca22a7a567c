/*
 * Reads one dict_config row for an outer coding index into an IHDCodeConfig. A second step uses
 * that config's table and column names to load code-name pairs from the named dictionary table.
 * Because that step builds SQL from those names, it first checks each column against
 * information_schema for the current schema.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDDictConfigDAO：数据访问
    /// </summary>
    public class IHDDictConfigDAO : DAOBase
    {
        public IHDDictConfigDAO(ISession session) : base(session) { }

        /// <summary>
        /// 外部编码系统的字典配置
        /// </summary>
        public int GetCodeConfig(IHDEnumOuterCodingIndex eOuterCodingIndex, ref IHDCodeConfig clsCodeConfig)
        {
            IList<IDictionary> list = Select(Sql("SELECT std_code_length, text_length, outer_code_length, dict_table_name, data_filter, out_code_field, text_field, std_code_field"
                + " FROM dict_config WHERE outer_coding_index = :idx").SetParam("idx", eOuterCodingIndex));
            // With no row, clsCodeConfig keeps the caller's reference and 0 is returned; otherwise
            // it is replaced by a new object, not updated in place.
            if (list.Count > 0)
            {
                IDictionary clsRow = list[0];
                clsCodeConfig = new IHDCodeConfig();
                clsCodeConfig.nStdCodeLength = ReadInt(clsRow, "std_code_length");
                clsCodeConfig.nTextLength = ReadInt(clsRow, "text_length");
                clsCodeConfig.nOuterCodeLength = ReadInt(clsRow, "outer_code_length");
                clsCodeConfig.strDictTableName = ReadString(clsRow, "dict_table_name");
                clsCodeConfig.strDataFilter = ReadString(clsRow, "data_filter");
                clsCodeConfig.strOutCodeField = ReadString(clsRow, "out_code_field");
                clsCodeConfig.strTextField = ReadString(clsRow, "text_field");
                clsCodeConfig.strSTDCodeField = ReadString(clsRow, "std_code_field");
            }
            return list.Count;
        }

        /// <summary>
        /// 读配置所指字典表的编码与名称列；表名与列名须是库中现有的（白名单），否则抛出 CIHDDBInvalidParamExp
        /// </summary>
        public int GetDictInfoByTableName(ref IHDCodeConfig clsCodeConfig)
        {
            // Names are lower-cased before the catalog lookup, where the comparison is exact, and
            // the quoted identifiers below use the same lower-case form.
            string strTable = clsCodeConfig.strDictTableName.ToLower();
            string strCode = clsCodeConfig.strOutCodeField.ToLower();
            string strText = clsCodeConfig.strTextField.ToLower();
            foreach (string strColumn in new string[] { strCode, strText })
            {
                // Each of the two columns must exist in that table in the current schema, which
                // also requires the table to exist. A double quote in either name is refused too,
                // since the names are spliced into the SQL inside double quotes.
                if (Scalar(Sql("SELECT 1 FROM information_schema.columns WHERE table_schema = current_schema() AND table_name = :t AND column_name = :c")
                    .SetParam("t", strTable).SetParam("c", strColumn)) == null || strColumn.Contains("\"") || strTable.Contains("\""))
                {
                    throw new CIHDDBInvalidParamExp("clsCodeConfig");
                }
            }
            // A new list replaces the old one on every call, so earlier items are dropped.
            clsCodeConfig.clsListItemInfo = new IHDItemInfoList();
            // ORDER BY 1 sorts by the first select column, the item code.
            return Fill(clsCodeConfig.clsListItemInfo, Sql("SELECT \"" + strCode + "\" AS item_code, \"" + strText + "\" AS item_name FROM \"" + strTable + "\" ORDER BY 1"), clsRow =>
            {
                IHDItemInfo cls = new IHDItemInfo();
                cls.strItemCode = ReadString(clsRow, "item_code");
                cls.strItemName = ReadString(clsRow, "item_name");
                return cls;
            });
        }
    }
}
