using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class IHDDrugStockExpInfoListRules
    {
        public IHDDrugStockExpInfoListRules(ISession session) : this(new IHDDrugStockExpInfoListDAO(session)) { }

        /// <summary>
        /// 有效期库存，条件与列表必填
        /// </summary>
        public int SearchDrugStockExp(DrugStockExpQry clsQry, ref IHDDrugStockExpInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsStockExpQry");
            m_clsValidate.CheckRequired(clsList, "clslistDrugStockExpInfo");
            return m_clsDAO.SearchDrugStockExp(clsQry, ref clsList);
        }
    }
}
