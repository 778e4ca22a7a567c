/*
 * Gives each DAO one caller-owned session on which it builds native SQL queries. Sql creates a
 * query, the SetParam extension binds its values, and Select turns each result row into a
 * dictionary keyed by column alias. Fill and Append then run a read delegate over those rows, and
 * that delegate uses the static Read helpers to convert column values. Execute and Scalar cover
 * updates and single values, and NextVal and DBSysDate are built on Scalar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Transform;
using NHibernate.Type;

namespace DataDeal
{
    /// <summary>
    /// DAO 基类：在调用者给的会话上执行 SQL（加入其事务），值一律作为参数传入
    /// </summary>
    public class DAOBase
    {
        /// <summary>
        /// 会话
        /// </summary>
        protected ISession m_clsSession;

        /// <summary>
        /// The session is stored as given. Opening, transactions and closing stay with the caller.
        /// </summary>
        public DAOBase(ISession session)
        {
            m_clsSession = session;
        }

        /// <summary>
        /// 会话
        /// </summary>
        public ISession Session
        {
            get { return m_clsSession; }
        }

        /// <summary>
        /// 建立 SQL 查询，参数用 P 设定
        /// </summary>
        protected ISQLQuery Sql(string strSql)
        {
            // The query is native SQL on the stored session, so table and column names are
            // database names, not mapped entities.
            return m_clsSession.CreateSQLQuery(strSql);
        }

        /// <summary>
        /// 查询：每行一个 列名(小写)->值 的字典
        /// </summary>
        protected IList<IDictionary> Select(IQuery clsQuery)
        {
            // AliasToEntityMap turns each row into a dictionary keyed by column alias, which is
            // what the Read helpers index by name.
            clsQuery.SetResultTransformer(Transformers.AliasToEntityMap);
            return clsQuery.List<IDictionary>();
        }

        /// <summary>
        /// 查询并把每行读成一项放入 list：list 先清空，只含这次查到的行；返回查到的行数
        /// </summary>
        protected int Fill<TItem>(List<TItem> list, IQuery clsQuery, Func<IDictionary, TItem> fnRead)
        {
            // Clearing first makes Fill replace the list's contents. Append keeps them.
            list.Clear();
            return Append(list, clsQuery, fnRead);
        }

        /// <summary>
        /// 查询并把每行读成一项加到 list 已有的项之后（一个列表由几次查询合成时用），返回查到的行数
        /// </summary>
        protected int Append<TItem>(List<TItem> list, IQuery clsQuery, Func<IDictionary, TItem> fnRead)
        {
            IList<IDictionary> listRow = Select(clsQuery);
            foreach (IDictionary clsRow in listRow)
            {
                list.Add(fnRead(clsRow));
            }
            // The count is of rows from this query only, not of the list's total length after
            // earlier Append calls.
            return listRow.Count;
        }

        /// <summary>
        /// 执行增删改，返回改动的行数
        /// </summary>
        protected int Execute(IQuery clsQuery)
        {
            // Returns the affected row count reported for the statement.
            return clsQuery.ExecuteUpdate();
        }

        /// <summary>
        /// 单值查询
        /// </summary>
        protected object Scalar(IQuery clsQuery)
        {
            return clsQuery.UniqueResult();
        }

        /// <summary>
        /// 取序列的下一个值
        /// </summary>
        protected long NextVal(string strSequence)
        {
            // The sequence name is bound as a parameter rather than spliced into the SQL text.
            return Convert.ToInt64(Scalar(Sql("SELECT nextval(:seq)").SetParam("seq", strSequence)));
        }

        /// <summary>
        /// 数据库时间
        /// </summary>
        protected DateTime DBSysDate()
        {
            // LOCALTIMESTAMP(0) is the database clock without time zone, with fractional seconds
            // dropped.
            return Convert.ToDateTime(Scalar(Sql("SELECT LOCALTIMESTAMP(0)")));
        }

        #region 读列值
        /// <summary>
        /// Both a null entry and DBNull come back as null, so every typed reader below has a single
        /// null case to handle.
        /// </summary>
        protected static object ReadValue(IDictionary clsRow, string strColumn)
        {
            object objValue = clsRow[strColumn];
            return (objValue == null || objValue is DBNull) ? null : objValue;
        }
        protected static string ReadString(IDictionary clsRow, string strColumn)
        {
            object objValue = ReadValue(clsRow, strColumn);
            // Non-string values are converted, so a numeric column can also be read as text.
            return objValue == null ? null : Convert.ToString(objValue);
        }
        protected static int? ReadInt(IDictionary clsRow, string strColumn)
        {
            object objValue = ReadValue(clsRow, strColumn);
            // A NULL column gives null instead of 0. A value outside the int range makes Convert
            // throw.
            return objValue == null ? (int?)null : Convert.ToInt32(objValue);
        }
        protected static long? ReadLong(IDictionary clsRow, string strColumn)
        {
            object objValue = ReadValue(clsRow, strColumn);
            return objValue == null ? (long?)null : Convert.ToInt64(objValue);
        }
        protected static double? ReadDouble(IDictionary clsRow, string strColumn)
        {
            object objValue = ReadValue(clsRow, strColumn);
            return objValue == null ? (double?)null : Convert.ToDouble(objValue);
        }
        protected static decimal? ReadDecimal(IDictionary clsRow, string strColumn)
        {
            object objValue = ReadValue(clsRow, strColumn);
            return objValue == null ? (decimal?)null : Convert.ToDecimal(objValue);
        }
        protected static DateTime? ReadDateTime(IDictionary clsRow, string strColumn)
        {
            object objValue = ReadValue(clsRow, strColumn);
            return objValue == null ? (DateTime?)null : Convert.ToDateTime(objValue);
        }
        /// <summary>
        /// Reads through ReadString and keeps only the first character. For example "12" gives '1',
        /// and "" or NULL gives null.
        /// </summary>
        protected static char? ReadChar(IDictionary clsRow, string strColumn)
        {
            string strValue = ReadString(clsRow, strColumn);
            return string.IsNullOrEmpty(strValue) ? (char?)null : strValue[0];
        }
        protected static T? ReadEnum<T>(IDictionary clsRow, string strColumn) where T : struct
        {
            object objValue = ReadValue(clsRow, strColumn);
            // The stored number is converted to int and then to T. For example 2 becomes the T
            // member with value 2, and Enum.ToObject does not require the number to be a defined
            // member.
            return objValue == null ? (T?)null : (T)Enum.ToObject(typeof(T), Convert.ToInt32(objValue));
        }
        #endregion
    }
}
