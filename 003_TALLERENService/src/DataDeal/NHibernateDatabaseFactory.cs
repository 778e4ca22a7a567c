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
                    // Sessions use their own ADO.NET transactions only: under Mono a WCF call can leave an
                    // ambient System.Transactions transaction on the thread, which a session must not join.
                    cfg.SetProperty(NHibernate.Cfg.Environment.TransactionStrategy, "NHibernate.Transaction.AdoNetTransactionFactory");
                    m_clsSessionFactory = cfg.BuildSessionFactory();
                }
            }
            return DisconnectingSession.Wrap(m_clsSessionFactory.OpenSession());
        }

        /// <summary>
        /// 打开指定库（如 DBOne）的会话：各库都在同一个 PostgreSQL 库中
        /// </summary>
        public static ISession GetISession(string strDBName)
        {
            return GetISession();
        }
    }
}
