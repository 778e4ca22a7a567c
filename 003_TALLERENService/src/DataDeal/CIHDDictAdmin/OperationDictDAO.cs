/*
 * Answers three single-value lookups on operation_dict: name to code, code to scale, and name to
 * scale. Each writes its answer into a ref string only when a row matches and returns the match
 * count, so 0 means the caller's value is untouched.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationDictDAO：数据访问
    /// </summary>
    public class OperationDictDAO : DAOBase
    {
        public OperationDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 手术名称对应的手术编码，名称必填
        /// </summary>
        public int GetOpCodeByOpName(string strOperationName, ref string strOperationCode)
        {
            // Sorting by code means that when several operations share a name, the one with the
            // lowest code is used.
            IList<IDictionary> list = Select(Sql("SELECT operation_code FROM operation_dict WHERE operation_name = :name ORDER BY operation_code").SetParam("name", strOperationName));
            if (list.Count > 0)
            {
                // Only the first row is copied; the returned count still tells the caller how many
                // rows shared the name.
                strOperationCode = ReadString(list[0], "operation_code");
            }
            return list.Count;
        }

        /// <summary>
        /// 手术编码对应的手术等级，编码必填
        /// </summary>
        public int GetOpScaleByOpCode(string strOperationCode, ref string strOperationScale)
        {
            // There is no ORDER BY here, so if a code occurs on several rows, whichever row comes
            // back first supplies the scale.
            IList<IDictionary> list = Select(Sql("SELECT operation_scale FROM operation_dict WHERE operation_code = :code").SetParam("code", strOperationCode));
            if (list.Count > 0)
            {
                strOperationScale = ReadString(list[0], "operation_scale");
            }
            return list.Count;
        }

        /// <summary>
        /// 手术名称对应的手术等级，名称必填
        /// </summary>
        public int GetOperationScaleByName(string strOperationName, ref string strOperationScale)
        {
            // This uses the same first-by-code row that GetOpCodeByOpName picks for the name, but
            // reads operation_scale from it in one query.
            IList<IDictionary> list = Select(Sql("SELECT operation_scale FROM operation_dict WHERE operation_name = :name ORDER BY operation_code").SetParam("name", strOperationName));
            if (list.Count > 0)
            {
                strOperationScale = ReadString(list[0], "operation_scale");
            }
            return list.Count;
        }
    }
}
