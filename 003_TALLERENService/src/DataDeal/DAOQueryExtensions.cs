/*
 * Binds SQL parameters with an NHibernate type chosen from the value's C# type, so that enums and
 * chars match how the DAOs store them. Enums are stored as integers and chars as one-character
 * strings. A DateTime uses the NHibernate DateTime type, a declared object uses its runtime type,
 * and anything else has its type guessed from the static type.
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
    /// 按 C# 类型设定 SQL 参数：枚举存其数值，char 存其字符，null 为 NULL
    /// </summary>
    public static class DAOQueryExtensions
    {
        /// <summary>
        /// 不带类型的参数（DbType.Object）：object 的 null 由数据库按所在的列推断类型，任何类型的列都接受
        /// </summary>
        private static readonly IType m_clsUntypedType = new UriType(new NHibernate.SqlTypes.SqlType(System.Data.DbType.Object));

        /// <summary>
        /// Returns the same query so calls can be chained. The type is chosen from T, so a null
        /// string or null int? still binds with a proper type.
        /// </summary>
        public static ISQLQuery SetParam<T>(this ISQLQuery clsQuery, string strName, T value)
        {
            // Unwrapping Nullable makes int? and enum? follow the same branches as int and the
            // enum.
            Type clsValueType = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            object objValue = value;
            IType clsType;
            if (clsValueType.IsEnum)
            {
                clsType = NHibernateUtil.Int32;
                if (objValue != null)
                {
                    // An enum value is sent as its number, for example a member with value 3 binds
                    // as 3. This matches the integer lists that AdtLogDAO builds for IN queries.
                    objValue = Convert.ToInt32(objValue);
                }
            }
            else if (clsValueType == typeof(char))
            {
                clsType = NHibernateUtil.String;
                if (objValue != null)
                {
                    // A char binds as a one-character string, for example 'A' binds as "A".
                    objValue = objValue.ToString();
                }
            }
            else if (clsValueType == typeof(DateTime))
            {
                clsType = NHibernateUtil.DateTime;
            }
            else if (clsValueType == typeof(object))
            {
                // For a value declared as object, the runtime type picks the binding. A null
                // object gets the untyped parameter, because there is no runtime type to guess
                // from.
                clsType = objValue == null ? m_clsUntypedType : NHibernateUtil.GuessType(objValue.GetType());
            }
            else
            {
                clsType = NHibernateUtil.GuessType(clsValueType);
            }
            clsQuery.SetParameter(strName, objValue, clsType);
            return clsQuery;
        }
    }
}
