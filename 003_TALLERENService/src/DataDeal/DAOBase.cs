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
            return m_clsSession.CreateSQLQuery(strSql);
        }

        /// <summary>
        /// 查询：每行一个 列名(小写)->值 的字典
        /// </summary>
        protected IList<IDictionary> Select(IQuery clsQuery)
        {
            clsQuery.SetResultTransformer(Transformers.AliasToEntityMap);
            return clsQuery.List<IDictionary>();
        }

        /// <summary>
        /// 查询并把每行读成一项放入 list：list 先清空，只含这次查到的行；返回查到的行数
        /// </summary>
        protected int Fill<TItem>(List<TItem> list, IQuery clsQuery, Func<IDictionary, TItem> fnRead)
        {
            list.Clear();
            return Append(list, clsQuery, fnRead);
        }

        /// <summary>
        /// 查询并把每行读成一项加到 list 已有的项之后（一个列表由几次查询合成时用），返回查到的行数
        /// </summary>
        protected int Append<TItem>(List<TItem> list, IQuery clsQuery, Func<IDictionary, TItem> fnRead)
        {
            IList<IDictionary> listRow = Select(clsQuery);
            foreach (IDictionary r in listRow)
            {
                list.Add(fnRead(r));
            }
            return listRow.Count;
        }

        /// <summary>
        /// 执行增删改，返回改动的行数
        /// </summary>
        protected int Execute(IQuery clsQuery)
        {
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
            return Convert.ToInt64(Scalar(Sql("SELECT nextval(:seq)").P("seq", strSequence)));
        }

        /// <summary>
        /// 数据库时间
        /// </summary>
        protected DateTime DBSysDate()
        {
            return Convert.ToDateTime(Scalar(Sql("SELECT LOCALTIMESTAMP(0)")));
        }

        #region 读列值
        protected static object V(IDictionary r, string strColumn)
        {
            object o = r[strColumn];
            return (o == null || o is DBNull) ? null : o;
        }
        protected static string S(IDictionary r, string strColumn)
        {
            object o = V(r, strColumn);
            return o == null ? null : Convert.ToString(o);
        }
        protected static int? N(IDictionary r, string strColumn)
        {
            object o = V(r, strColumn);
            return o == null ? (int?)null : Convert.ToInt32(o);
        }
        protected static long? L(IDictionary r, string strColumn)
        {
            object o = V(r, strColumn);
            return o == null ? (long?)null : Convert.ToInt64(o);
        }
        protected static double? D(IDictionary r, string strColumn)
        {
            object o = V(r, strColumn);
            return o == null ? (double?)null : Convert.ToDouble(o);
        }
        protected static decimal? M(IDictionary r, string strColumn)
        {
            object o = V(r, strColumn);
            return o == null ? (decimal?)null : Convert.ToDecimal(o);
        }
        protected static DateTime? DT(IDictionary r, string strColumn)
        {
            object o = V(r, strColumn);
            return o == null ? (DateTime?)null : Convert.ToDateTime(o);
        }
        protected static char? C(IDictionary r, string strColumn)
        {
            string s = S(r, strColumn);
            return string.IsNullOrEmpty(s) ? (char?)null : s[0];
        }
        protected static T? E<T>(IDictionary r, string strColumn) where T : struct
        {
            object o = V(r, strColumn);
            return o == null ? (T?)null : (T)Enum.ToObject(typeof(T), Convert.ToInt32(o));
        }
        #endregion
    }

    /// <summary>
    /// 按 C# 类型设定 SQL 参数：枚举存其数值，char 存其字符，null 为 NULL
    /// </summary>
    public static class DAOQueryExtensions
    {
        /// <summary>
        /// 不带类型的参数（DbType.Object）：object 的 null 由数据库按所在的列推断类型，任何类型的列都接受
        /// </summary>
        private static readonly IType m_clsUntypedType = new UriType(new NHibernate.SqlTypes.SqlType(System.Data.DbType.Object));

        public static ISQLQuery P<T>(this ISQLQuery clsQuery, string strName, T value)
        {
            Type t = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            object o = value;
            IType clsType;
            if (t.IsEnum)
            {
                clsType = NHibernateUtil.Int32;
                if (o != null) o = Convert.ToInt32(o);
            }
            else if (t == typeof(char))
            {
                clsType = NHibernateUtil.String;
                if (o != null) o = o.ToString();
            }
            else if (t == typeof(DateTime))
            {
                clsType = NHibernateUtil.DateTime;
            }
            else if (t == typeof(object))
            {
                clsType = o == null ? m_clsUntypedType : NHibernateUtil.GuessType(o.GetType());
            }
            else
            {
                clsType = NHibernateUtil.GuessType(t);
            }
            clsQuery.SetParameter(strName, o, clsType);
            return clsQuery;
        }
    }
}
