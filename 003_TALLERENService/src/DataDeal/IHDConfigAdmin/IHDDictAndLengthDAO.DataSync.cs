using System.Collections;
using System.Collections.Generic;
using System.Text;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class IHDDictAndLengthDAO
    {
        /// <summary>
        /// 表的列名（按列序），表不存在时为空
        /// </summary>
        public List<string> GetColumns(string strTableName)
        {
            List<string> listColumn = new List<string>();
            foreach (object objValue in Sql("SELECT column_name FROM information_schema.columns WHERE table_schema = current_schema() AND table_name = :t ORDER BY ordinal_position")
                .SetParam("t", strTableName.ToLower()).List())
            {
                listColumn.Add((string)objValue);
            }
            return listColumn;
        }

        /// <summary>
        /// 字典表全部行，每行按列序的值
        /// </summary>
        public int GetDictInfo(string strTableName, ref DictInfoList clsListDictInfo)
        {
            List<string> listColumn = GetColumns(strTableName);
            return Fill(clsListDictInfo, Sql("SELECT * FROM \"" + strTableName.ToLower() + "\""), clsRow =>
            {
                object[] row = new object[listColumn.Count];
                for (int i = 0; i < listColumn.Count; i++)
                {
                    row[i] = ReadValue(clsRow, listColumn[i]);
                }
                return row;
            });
        }

        /// <summary>
        /// 删除表的全部行
        /// </summary>
        public int DeleteTable(string strTableName)
        {
            return Execute(Sql("DELETE FROM \"" + strTableName.ToLower() + "\""));
        }

        /// <summary>
        /// 插入一行，值按列序
        /// </summary>
        public int InsertTable(string strTableName, object[] objValues)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO \"" + strTableName.ToLower() + "\" VALUES (");
            for (int i = 0; i < objValues.Length; i++)
            {
                sb.Append(i == 0 ? ":p0" : ", :p" + i);
            }
            NHibernate.ISQLQuery clsQuery = Sql(sb.Append(")").ToString());
            for (int i = 0; i < objValues.Length; i++)
            {
                clsQuery.SetParam("p" + i, objValues[i]);
            }
            return Execute(clsQuery);
        }
    }
}
