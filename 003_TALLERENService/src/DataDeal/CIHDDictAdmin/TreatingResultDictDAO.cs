/*
 * Reads the treating-result dictionary into a caller's list, one item per row ordered by
 * serial_no. Each row's columns are converted by the DAOBase readers, so a SQL NULL becomes a null
 * field.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// TreatingResultDictDAO：数据访问
    /// </summary>
    public class TreatingResultDictDAO : DAOBase
    {
        public TreatingResultDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 治疗结果字典，按序号排序
        /// </summary>
        public int GetTreatingResultList(ref IHDTreatingResultList clsListTreatingResult)
        {
            // Fill clears the list first, so afterwards it holds only this query's rows. The
            // returned count equals the number of items added.
            return Fill(clsListTreatingResult, Sql("SELECT serial_no, treating_result_code, treating_result_name, input_code FROM treating_result_dict ORDER BY serial_no"), clsRow =>
            {
                IHDTreatingResult cls = new IHDTreatingResult();
                cls.nSerialNO = ReadInt(clsRow, "serial_no");
                // Only the first character of the code is kept, so "AB" becomes 'A'. An empty or
                // NULL code becomes null.
                cls.chTreatingResultCode = ReadChar(clsRow, "treating_result_code");
                cls.strTreatingResultName = ReadString(clsRow, "treating_result_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
