// ClientInfo, moved here from RemindService.cs so that every service that reads the caller's
// address (ConfigAdminService, UserAdminService, DataBrowseService, RemindService) has it.
using System.ServiceModel;

namespace TALLEREN.Service
{
    /// <summary>
    /// Reads the caller's remote address and port from the current WCF operation, so it can only be
    /// constructed while a service call is in progress.
    /// </summary>
    public class ClientInfo
    {
        private string _IP;

        public string IP
        {
            get { return _IP; }
        }

        private string _Port;

        public string Port
        {
            get { return _Port; }
        }

        public ClientInfo()
        {
            //指的是当前操作上下文(Client、Server等)
            OperationContext context = OperationContext.Current;
            // OperationContext.Current is null outside a WCF call, so this line throws a
            // NullReferenceException if the constructor runs elsewhere.
            System.ServiceModel.Channels.MessageProperties properties = context.IncomingMessageProperties;
            System.ServiceModel.Channels.RemoteEndpointMessageProperty endpoint = properties[System.ServiceModel.Channels.RemoteEndpointMessageProperty.Name] as System.ServiceModel.Channels.RemoteEndpointMessageProperty;
            // The endpoint property can be absent, for example in ASP.NET compatibility or with
            // some bindings; the "as" cast then yields null and this line throws.
            _IP = endpoint.Address;
            _Port = endpoint.Port.ToString();
        }
    }
}
