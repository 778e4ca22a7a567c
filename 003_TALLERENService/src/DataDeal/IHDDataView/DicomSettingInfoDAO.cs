using NHibernate;

namespace DataDeal.IHDDataView
{
    /// <summary>
    /// DicomSettingInfoDAO：数据访问
    /// </summary>
    public partial class DicomSettingInfoDAO : DAOBase
    {
        public DicomSettingInfoDAO(ISession session) : base(session) { }
    }
}
