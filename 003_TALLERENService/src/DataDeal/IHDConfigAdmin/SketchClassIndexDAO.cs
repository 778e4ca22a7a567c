using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// SketchClassIndexDAO：数据访问
    /// </summary>
    public partial class SketchClassIndexDAO : DAOBase
    {
        public SketchClassIndexDAO(ISession session) : base(session) { }
    }
}
