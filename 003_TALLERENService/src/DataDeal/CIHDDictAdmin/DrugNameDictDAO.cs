/*
 * Reads drug_name_dict's yb_apply value for one drug code into the caller's char and returns how
 * many rows matched.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DrugNameDictDAO：数据访问
    /// </summary>
    public class DrugNameDictDAO : DAOBase
    {
        public DrugNameDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 药品的医保甲乙类标志
        /// </summary>
        public int GetYBApply(string strDrugCode, ref char chYBApply)
        {
            IList<IDictionary> list = Select(Sql("SELECT yb_apply FROM drug_name_dict WHERE drug_code = :code").SetParam("code", strDrugCode));
            // Only the first row is read; with no matching row, chValue is null and chYBApply
            // keeps the caller's value.
            char? chValue = list.Count > 0 ? ReadChar(list[0], "yb_apply") : null;
            if (chValue != null)
            {
                chYBApply = chValue.Value;
            }
            return list.Count;
        }
    }
}
