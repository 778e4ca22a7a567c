using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisTypeDictDAO：数据访问
    /// </summary>
    public partial class DiagnosisTypeDictDAO : DAOBase
    {
        public DiagnosisTypeDictDAO(ISession session) : base(session) { }
    }
}
