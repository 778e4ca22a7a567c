/*
 * Looks up one row of the computer table by computer_id. It reuses the column list and row mapper
 * defined on IHDDBUserAgent.ComputerDAO, so both DAOs read computers the same way.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDUserAdmin
{
    /// <summary>
    /// ComputerDAO：数据访问
    /// </summary>
    public class ComputerDAO : DAOBase
    {
        public ComputerDAO(ISession session) : base(session) { }

        /// <summary>
        /// 计算机ID对应的计算机
        /// </summary>
        public int GetCurrentComputerInfo(string strComputerID, ref IHDComputerInfo clsComputerInfo)
        {
            IList<IDictionary> listRow = Select(Sql("SELECT " + IHDDBUserAgent.ComputerDAO.COMPUTER_COLUMNS + " FROM computer WHERE computer_id = :computer_id").SetParam("computer_id", strComputerID));
            if (listRow.Count > 0)
            {
                // Only the first row is mapped. With no match, clsComputerInfo keeps its passed-in
                // value and 0 is returned.
                clsComputerInfo = IHDDBUserAgent.ComputerDAO.ReadComputer(listRow[0]);
            }
            return listRow.Count;
        }
    }
}
