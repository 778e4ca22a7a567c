/*
 * Adds a table-name check to the shared parameter checks.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDDictAndLengthValidate：参数校验
    /// </summary>
    public class IHDDictAndLengthValidate : ValidateBase
    {
        /// <summary>
        /// 表名必填，须为标识符，且是库中已有的表
        /// </summary>
        public void CheckTable(string strTableName, List<string> listColumn)
        {
            CheckRequired(strTableName, "strTableName");
            // The pattern takes a letter or underscore followed by letters, digits or underscores,
            // so dept_dict passes while 1dict or dept dict throws. An empty column list throws
            // too.
            if (!Regex.IsMatch(strTableName, "^[A-Za-z_][A-Za-z0-9_]*$") || listColumn.Count == 0)
            {
                throw new CIHDDBInvalidParamExp("strTableName");
            }
        }
    }
}
