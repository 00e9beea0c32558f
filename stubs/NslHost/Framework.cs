// Stand-in host services of the framework: the root service and the port manager.
namespace Nokia.Omsi.Internal.Messaging.Framework.Client
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using Nokia.Omsi.Framework;

    /// <summary>Answers where each service that this host offers is found.</summary>
    public class RemotingNokiaServiceLayerRoot1 : MarshalByRefObject
    {
        private static readonly string[] Offered =
        {
            NslConsts.NSL_NAMESPACE_OMSI_MODULE_20, NslConsts.NSL_NAMESPACE_OMSI_MODULE_22, NslConsts.NSL_NAMESPACE_IP_PORT_MANAGER_1,
            NslConsts.NSL_NAMESPACE_OMSI_EX_1, NslConsts.NSL_NAMESPACE_DATAPACKAGE_MAN_1, NslConsts.NSL_NAMESPACE_DOWNLOAD_MANAGER_1,
        };

        public string GetService(string InterfaceName)
        {
            return Offered.Contains(InterfaceName) ? NslHost.Program.BaseUrl : "";
        }
    }

    /// <summary>Hands out free local ports for the library's event listeners.</summary>
    public class RemotingNokiaServiceLayerPortManager1 : MarshalByRefObject
    {
        public long GetPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
