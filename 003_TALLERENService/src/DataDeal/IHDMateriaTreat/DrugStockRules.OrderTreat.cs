using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class DrugStockRules
    {
        public DrugStockRules(ISession session) : this(new DrugStockDAO(session)) { }

        /// <summary>
        /// 查药品库存
        /// </summary>
        public int SearchDrugStock(IHDDrugStockQry q, ref IHDDrugStockInfoList list)
        {
            m_clsValidate.CheckRequired(q, "qryDrugStock");
            m_clsValidate.CheckRequired(list, "clsListDrugStock");
            return m_clsDAO.SearchDrugStock(q, ref list);
        }
    }
}
