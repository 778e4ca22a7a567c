using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class DrugDictRules
    {
        public DrugDictRules(ISession session) : this(new DrugDictDAO(session)) { }

        /// <summary>
        /// 查药品字典
        /// </summary>
        public int GetDrugDict(IHDDrugDictQry q, ref IHDDrugDictList list)
        {
            m_clsValidate.CheckRequired(q, "qryDrugDict");
            m_clsValidate.CheckRequired(list, "clsListDrugDict");
            return m_clsDAO.GetDrugDict(q, ref list);
        }
    }
}
