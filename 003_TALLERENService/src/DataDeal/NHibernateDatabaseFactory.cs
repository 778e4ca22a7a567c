using NHibernate;
using NHibernate.Cfg;

namespace DataDeal
{
    /// <summary>
    /// 数据库会话工厂：PostgreSQL 上的 NHibernate 会话，连接串取自配置 connectionStrings 中的 TALLEREN
    /// </summary>
    public class NHibernateDatabaseFactory
    {
        /// <summary>
        /// 连接串名称
        /// </summary>
        public const string CONNECTION_STRING_NAME = "TALLEREN";

        private static ISessionFactory m_clsSessionFactory;
        private static readonly object m_objLock = new object();
        private static readonly System.Collections.Generic.Dictionary<string, ISessionFactory> m_dictFactory = new System.Collections.Generic.Dictionary<string, ISessionFactory>();

        /// <summary>
        /// 打开一个会话
        /// </summary>
        public static ISession GetISession()
        {
            lock (m_objLock)
            {
                if (m_clsSessionFactory == null)
                {
                    Configuration cfg = new Configuration();
                    cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionProvider, "NHibernate.Connection.DriverConnectionProvider");
                    cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionDriver, "NHibernate.Driver.NpgsqlDriver");
                    cfg.SetProperty(NHibernate.Cfg.Environment.Dialect, "NHibernate.Dialect.PostgreSQL83Dialect");
                    cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionStringName, CONNECTION_STRING_NAME);
                    m_clsSessionFactory = cfg.BuildSessionFactory();
                }
            }
            return m_clsSessionFactory.OpenSession();
        }

        /// <summary>
        /// 打开指定库（如 DBOne）的会话：配置了同名连接串时连它，否则连主库
        /// </summary>
        public static ISession GetISession(string strDBName)
        {
            if (System.Configuration.ConfigurationManager.ConnectionStrings[strDBName] == null)
            {
                return GetISession();
            }
            lock (m_objLock)
            {
                ISessionFactory clsFactory;
                if (!m_dictFactory.TryGetValue(strDBName, out clsFactory))
                {
                    Configuration cfg = new Configuration();
                    cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionProvider, "NHibernate.Connection.DriverConnectionProvider");
                    cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionDriver, "NHibernate.Driver.NpgsqlDriver");
                    cfg.SetProperty(NHibernate.Cfg.Environment.Dialect, "NHibernate.Dialect.PostgreSQL83Dialect");
                    cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionStringName, strDBName);
                    clsFactory = cfg.BuildSessionFactory();
                    m_dictFactory[strDBName] = clsFactory;
                }
                return clsFactory.OpenSession();
            }
        }
    }
}
