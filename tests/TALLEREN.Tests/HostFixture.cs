using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;
using Npgsql;
using TALLEREN.Host;
using Xunit;

namespace TALLEREN.Tests
{
    /// <summary>
    /// Opens the host's services in-process (the host's own opening code) against the test database.
    /// </summary>
    public class HostFixture : IDisposable
    {
        public static readonly string BASE = ConfigurationManager.AppSettings["HostBaseAddress"];
        private readonly List<ServiceHost> m_listHost = ServiceHosts.Open(BASE);

        public void Dispose()
        {
            foreach (ServiceHost clsHost in m_listHost)
            {
                clsHost.Close();
            }
        }
    }

    [CollectionDefinition("host")]
    public class HostCollection : ICollectionFixture<HostFixture>
    {
    }

    /// <summary>
    /// A channel to a service over its endpoint, and SQL for the rows a test makes.
    /// </summary>
    public static class T
    {
        public static TContract Client<TContract>(Type tService)
        {
            return new ChannelFactory<TContract>(ServiceHosts.Binding(),
                new EndpointAddress(ServiceHosts.Address(HostFixture.BASE, tService))).CreateChannel();
        }

        /// <summary>
        /// Runs SQL with positional values @p0, @p1, …
        /// </summary>
        public static int Sql(string strSql, params object[] values)
        {
            using (NpgsqlConnection c = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["TALLEREN"].ConnectionString))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(strSql, c))
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                    }
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The message of the innermost error a service raised (its fault carries the detail).
        /// </summary>
        public static string Fault(Action call)
        {
            FaultException<ExceptionDetail> e = Assert.Throws<FaultException<ExceptionDetail>>(call);
            ExceptionDetail d = e.Detail;
            while (d.InnerException != null)
            {
                d = d.InnerException;
            }
            return d.Type + ": " + d.Message;
        }
    }
}
