/*
 * Two dictionary lookups fill an IHDDictAndLength through FillDict, and a set of table-level
 * helpers read, clear and insert rows of any table the caller names. Table names are lower-cased
 * and double-quoted in the SQL text, which matches the lower-case names that GetColumns looks up
 * in information_schema.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDDictAndLengthDAO：数据访问
    /// </summary>
    public class IHDDictAndLengthDAO : DAOBase
    {
        public IHDDictAndLengthDAO(ISession session) : base(session) { }

        /// <summary>
        /// 门诊号表中出现的科室，作为字典项
        /// </summary>
        public int GetClinicIndexDeptInfo(ref IHDDictAndLength clsDictAndLength)
        {
            // DISTINCT is needed because the join yields one row per clinic_index entry, so a
            // department with several clinics would otherwise repeat.
            return FillDict(clsDictAndLength, Sql("SELECT DISTINCT d.dept_code AS item_code, d.dept_name AS item_name, d.input_code FROM dept_dict d"
                + " JOIN clinic_index c ON c.clinic_dept = d.dept_code ORDER BY d.dept_code"));
        }

        /// <summary>
        /// 药库中的药品，作为字典项
        /// </summary>
        public int GetDrugStockInfo(string strStorage, ref IHDDictAndLength clsDictAndLength)
        {
            return FillDict(clsDictAndLength, Sql("SELECT DISTINCT drug_code AS item_code, drug_name AS item_name, input_code FROM drug_stock WHERE storage = :storage ORDER BY drug_code")
                .SetParam("storage", strStorage));
        }

        private int FillDict(IHDDictAndLength clsDictAndLength, NHibernate.IQuery clsQuery)
        {
            // The list is created on first use so that both lookups can be called on a fresh
            // object. The item_code and item_name aliases in each query let this one mapper serve
            // both.
            if (clsDictAndLength.clsListDict == null)
            {
                clsDictAndLength.clsListDict = new IHDDictList();
            }
            return Fill(clsDictAndLength.clsListDict, clsQuery, clsRow =>
            {
                IHDDict cls = new IHDDict();
                cls.strItemCode = ReadString(clsRow, "item_code");
                cls.strItemName = ReadString(clsRow, "item_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }

        /// <summary>
        /// 表的列名（按列序），表不存在时为空
        /// </summary>
        public List<string> GetColumns(string strTableName)
        {
            List<string> listColumn = new List<string>();
            // current_schema() limits the lookup to the session's schema, and ordinal_position
            // keeps the columns in table order. A table that does not exist returns an empty list.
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
            // Each row becomes an object array in GetColumns order, read by column name, so row[i]
            // belongs to listColumn[i].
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
            // No column list is given, so the values must match the table's columns in count and
            // order, as rows from GetDictInfo do. Three values give VALUES (:p0, :p1, :p2), and
            // each :pN is bound to objValues[N].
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
