using System.Collections.Generic;
using NHibernate;
using NHibernate.Cfg;

namespace DataDeal
{
    public partial class NHibernateDatabaseFactory
    {
        private static readonly Dictionary<string, ISessionFactory> m_dictNamedFactory = new Dictionary<string, ISessionFactory>();

        /// <summary>
        /// 打开另一个库（配置 connectionStrings 中名为 strConnectionName 的连接串）上的会话
        /// </summary>
        public static ISession GetISession(string strConnectionName)
        {
            ISessionFactory clsFactory;
            lock (m_objLock)
            {
                if (!m_dictNamedFactory.TryGetValue(strConnectionName, out clsFactory))
                {
                    Configuration cfg = new Configuration();
                    cfg.SetProperty(Environment.ConnectionProvider, "NHibernate.Connection.DriverConnectionProvider");
                    cfg.SetProperty(Environment.ConnectionDriver, "NHibernate.Driver.NpgsqlDriver");
                    cfg.SetProperty(Environment.Dialect, "NHibernate.Dialect.PostgreSQL83Dialect");
                    cfg.SetProperty(Environment.ConnectionStringName, strConnectionName);
                    clsFactory = cfg.BuildSessionFactory();
                    m_dictNamedFactory[strConnectionName] = clsFactory;
                }
            }
            return clsFactory.OpenSession();
        }
    }
}
