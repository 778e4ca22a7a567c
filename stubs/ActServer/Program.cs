// Start of the act-index/remind server stand-in (see ActService.cs): serves both contracts over
// BasicHttpBinding at http://127.0.0.1:<Port>/ActIndexService.svc and /ActRemindService.svc,
// prints the addresses and runs until stopped.
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Xml;

namespace ActServer
{
    /// <summary>
    /// 替身服务的启动程序
    /// </summary>
    internal class Program
    {
        private static void Main(string[] args)
        {
            Uri uriBase = new Uri("http://127.0.0.1:" + ConfigurationManager.AppSettings["Port"] + "/");
            ServiceHost clsHost = new ServiceHost(new ActService(), uriBase);
            clsHost.AddServiceEndpoint(typeof(IActIndexService), NewBinding(), "ActIndexService.svc");
            clsHost.AddServiceEndpoint(typeof(IHD.ActRemindService.IActRemindService), NewBinding(), "ActRemindService.svc");
            clsHost.Open();
            foreach (ServiceEndpoint clsEndpoint in clsHost.Description.Endpoints)
            {
                Console.WriteLine(clsEndpoint.Address);
            }
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 每个端点一个绑定对象：Mono 下两个端点共用一个绑定时第二个端点的调用会超时
        /// </summary>
        private static BasicHttpBinding NewBinding()
        {
            return new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max };
        }
    }
}
