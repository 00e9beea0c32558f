// Stand-in for the service-layer host process (not the real host, which commands phones).
// It serves, over a .NET Remoting HTTP channel with SOAP formatters on the root port of the
// nsl_config.cfg beside it, the objects that the library's client proxies call, each under the
// full name of the proxy that calls it and at the URI that proxy appends (its class name).
namespace NslHost
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Channels;
    using System.Runtime.Remoting.Channels.Http;
    using System.Runtime.Serialization.Formatters;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Threading.Tasks;

    public static class Program
    {
        /// <summary>The base URL of every service this host offers.</summary>
        public static string BaseUrl;

        /// <summary>A callback URL of the library, pointed at this machine with its port and path kept.</summary>
        public static string Local(string url)
        {
            return new UriBuilder(url) { Host = "127.0.0.1" }.Uri.ToString();
        }

        /// <summary>Sends events from another thread, after the call that started them has answered.</summary>
        public static void Later(Action send)
        {
            Task.Run(() =>
            {
                try
                {
                    Thread.Sleep(50);
                    send();
                }
                catch (Exception e)
                {
                    Console.WriteLine("Sending events failed: {0}", e);
                }
            });
        }

        public static void Main()
        {
            string config = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "nsl_config.cfg"));
            int rootPort = int.Parse(Regex.Match(config, @"<root_port>(\d+)</root_port>").Groups[1].Value);
            BaseUrl = "http://127.0.0.1:" + rootPort + "/";
            var properties = new Hashtable { { "port", rootPort } };
            var server = new SoapServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
            ChannelServices.RegisterChannel(new HttpChannel(properties, new SoapClientFormatterSinkProvider(), server), false);
            foreach (Type type in new[] { typeof(Nokia.Omsi.Internal.Messaging.Framework.Client.RemotingNokiaServiceLayerRoot1),
                                          typeof(Nokia.Omsi.Internal.Messaging.Framework.Client.RemotingNokiaServiceLayerPortManager1),
                                          typeof(Nokia.Omsi.Internal.Messaging.Extended.v10.Client.RemotingNokiaServiceLayerOmsiEx1Client),
                                          typeof(Nokia.Omsi.Internal.Messaging.ExtendedDownloadManager.v10.Client.RemotingNokiaServiceLayerDownloadManager1Client),
                                          typeof(Nokia.Omsi.Internal.Messaging.ExtendedDataPackageManagement.v10.Client.RemotingNokiaServiceLayerDataPackageManager1Client) })
            {
                RemotingConfiguration.RegisterWellKnownServiceType(type, type.Name, WellKnownObjectMode.Singleton);
            }
            Console.WriteLine("Service-layer host stand-in listening on {0}", BaseUrl);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
