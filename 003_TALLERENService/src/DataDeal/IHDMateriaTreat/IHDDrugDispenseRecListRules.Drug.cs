using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class IHDDrugDispenseRecListRules
    {
        public IHDDrugDispenseRecListRules(ISession session) : this(new IHDDrugDispenseRecListDAO(session)) { }

        /// <summary>
        /// 发药记录，条件与列表必填
        /// </summary>
        public int SearchDrugDispenseRec(IHDDrugDispenseQry clsQry, ref IHDDrugDispenseRecList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsDrugDispenseQry");
            m_clsValidate.CheckRequired(clsList, "clslistDrugDispenseRec");
            return m_clsDAO.SearchDrugDispenseRec(clsQry, ref clsList);
        }
    }
}
