/*
 * Starts the host process. It reads the base address from app settings, opens one WCF host per
 * service class through ServiceHosts.Open, prints each host's address and then blocks forever.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;

namespace TALLEREN.Host
{
    /// <summary>
    /// 服务的启动程序：开全部服务，打印地址，一直运行到被停止
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // If the HostBaseAddress key is missing, this value is null, and building the base Uri
            // inside ServiceHosts throws before any host opens.
            string strBaseAddress = ConfigurationManager.AppSettings["HostBaseAddress"];
            foreach (ServiceHost clsHost in ServiceHosts.Open(strBaseAddress))
            {
                // BaseAddresses[0] is the base address joined with the class name plus .svc. A
                // base without a trailing slash loses its last path segment in that join.
                Console.WriteLine(clsHost.BaseAddresses[0]);
            }
            Console.WriteLine("TALLEREN services are running.");
            // The hosts listen on their own threads, so the main thread only has to stay alive.
            // Nothing here closes the hosts, and the process runs until it is stopped.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
