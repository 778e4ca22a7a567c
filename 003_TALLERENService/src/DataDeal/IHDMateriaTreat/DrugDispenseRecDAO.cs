using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDispenseRecDAO：数据访问
    /// </summary>
    public partial class DrugDispenseRecDAO : DAOBase
    {
        public DrugDispenseRecDAO(ISession session) : base(session) { }
    }
}
