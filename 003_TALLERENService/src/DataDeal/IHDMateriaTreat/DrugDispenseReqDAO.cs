using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDispenseReqDAO：数据访问
    /// </summary>
    public partial class DrugDispenseReqDAO : DAOBase
    {
        public DrugDispenseReqDAO(ISession session) : base(session) { }
    }
}
