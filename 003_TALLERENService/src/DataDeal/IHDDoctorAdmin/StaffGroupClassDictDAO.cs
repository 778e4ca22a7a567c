using NHibernate;

namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// StaffGroupClassDictDAO：数据访问
    /// </summary>
    public partial class StaffGroupClassDictDAO : DAOBase
    {
        public StaffGroupClassDictDAO(ISession session) : base(session) { }
    }
}
