/*
 * Looks up one area name by its area code with a bound query parameter.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// AreaDictDAO：数据访问
    /// </summary>
    public class AreaDictDAO : DAOBase
    {
        public AreaDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 地区编码对应的地区名称，编码必填
        /// </summary>
        public int GetAreaNameByCode(string strAreaCode, ref string strAreaName)
        {
            IList<IDictionary> list = Select(Sql("SELECT area_name FROM area_dict WHERE area_code = :code").SetParam("code", strAreaCode));
            // With no match, strAreaName keeps the value the caller passed in; with several
            // matches, the first row wins.
            if (list.Count > 0)
            {
                strAreaName = ReadString(list[0], "area_name");
            }
            // The row count is the result, e.g. 0 when the code is unknown and 1 for a single
            // match.
            return list.Count;
        }
    }
}
