/*
 * Collects outp_presc rows for several visits into one list. It runs one query per visit date and
 * visit number pair, mapping rows through OutpPrescDAO.ReadPresc.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDOutpPrescDAO：数据访问
    /// </summary>
    public class IHDOutpPrescDAO : DAOBase
    {
        public IHDOutpPrescDAO(ISession session) : base(session) { }

        /// <summary>
        /// 各次就诊（就诊日期、就诊号）的门诊处方，按医嘱单号、项目序号；返回查到的行数
        /// </summary>
        public int SearchOutpPrescs(IHDPrescsQryList clsListPresecQry, ref IHDOutpPrescList clsListOutpPresc)
        {
            int nRut = 0;
            // The list is cleared once here and only appended to afterwards, so anything it held
            // before is dropped. An empty query list leaves it empty and returns 0. A pair given
            // twice adds its rows twice.
            clsListOutpPresc.Clear();
            foreach (LANNEVELPrescsQry clsPrescsQry in clsListPresecQry)
            {
                // Within each visit, rows are ordered by serial_no, then item_no. Visits appear in
                // the order of the query list, and nRut adds up what each Append returns.
                nRut += Append(clsListOutpPresc, Sql("SELECT * FROM outp_presc WHERE visit_date = :visit_date AND visit_no = :visit_no ORDER BY serial_no, item_no")
                    .SetParam("visit_date", clsPrescsQry.dtVisitDate).SetParam("visit_no", clsPrescsQry.nVisitNO), OutpPrescDAO.ReadPresc);
            }
            return nRut;
        }
    }
}
