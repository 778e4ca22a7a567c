using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using TALLEREN.Service;

namespace TALLEREN.Host
{
    /// <summary>
    /// 为每个服务类开一个 ServiceHost：BasicHttpBinding，地址 基地址 + 类名.svc
    /// </summary>
    public static class ServiceHosts
    {
        /// <summary>
        /// 已纳入构建的服务类：服务程序集中实现 TALLEREN.IService 契约的类
        /// </summary>
        public static List<Type> Services()
        {
            List<Type> listService = new List<Type>();
            foreach (Type tClass in typeof(IHDWSBase).Assembly.GetTypes())
            {
                if (tClass.IsClass && !tClass.IsAbstract && Contracts(tClass).Count > 0)
                {
                    listService.Add(tClass);
                }
            }
            listService.Sort((tFirst, tSecond) => string.CompareOrdinal(tFirst.Name, tSecond.Name));
            return listService;
        }

        /// <summary>
        /// 服务类实现的契约
        /// </summary>
        public static List<Type> Contracts(Type tService)
        {
            return new List<Type>(tService.GetInterfaces()).FindAll(tInterface => tInterface.Namespace == "TALLEREN.IService");
        }

        /// <summary>
        /// 服务的地址
        /// </summary>
        public static Uri Address(string strBaseAddress, Type tService)
        {
            return new Uri(new Uri(strBaseAddress), tService.Name + ".svc");
        }

        /// <summary>
        /// 供服务使用的绑定
        /// </summary>
        public static BasicHttpBinding Binding()
        {
            BasicHttpBinding clsBinding = new BasicHttpBinding();
            clsBinding.MaxReceivedMessageSize = int.MaxValue;
            clsBinding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            clsBinding.SendTimeout = TimeSpan.FromMinutes(5);
            return clsBinding;
        }

        /// <summary>
        /// 打开全部服务，返回打开的 ServiceHost
        /// </summary>
        public static List<ServiceHost> Open(string strBaseAddress)
        {
            List<ServiceHost> listHost = new List<ServiceHost>();
            // Mono: each listener loop (endpoint and help page) holds a pool worker while it waits, so with the default minimum
            // the first request waits about a minute for the pool to grow past them; hence workers at hand and no help page.
            ThreadPool.SetMinThreads(200, 200);
            foreach (Type tService in Services())
            {
                ServiceHost clsHost = new ServiceHost(tService, Address(strBaseAddress, tService));
                foreach (Type tContract in Contracts(tService))
                {
                    clsHost.AddServiceEndpoint(tContract, Binding(), "");
                }
                clsHost.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
                clsHost.Description.Behaviors.Find<ServiceDebugBehavior>().HttpHelpPageEnabled = false;
                // One instance a call, as IIS gives a sessionless binding; Mono otherwise builds it before the call's headers are readable.
                clsHost.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.PerCall;
                clsHost.Open();
                listHost.Add(clsHost);
            }
            return listHost;
        }
    }
}
