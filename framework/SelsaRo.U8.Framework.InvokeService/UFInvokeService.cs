using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace SelsaRo.U8.Framework.InvokeService
{
    /// <summary>Reaches a service of the application server over .NET remoting (TCP).</summary>
    public class UFInvokeService
    {
        private static readonly object channelLock = new object();

        /// <summary>Registers the client's TCP channel once per process.</summary>
        public static void ConfigureChannel(string activeObjName)
        {
            lock (channelLock)
            {
                foreach (IChannel channel in ChannelServices.RegisteredChannels)
                {
                    if (channel is TcpClientChannel || channel is TcpChannel)
                    {
                        return;
                    }
                }
                ChannelServices.RegisterChannel(new TcpClientChannel(), false);
            }
        }

        /// <summary>The URL of a service on the application server: tcp://server:port/service, the port from ports["TCP"] (11520 when unset).</summary>
        public static string GetUrl(string serviceName, string appServer, Hashtable ports)
        {
            string port = ports == null ? null : ports["TCP"] as string;
            return "tcp://" + appServer + ":" + (string.IsNullOrEmpty(port) ? "11520" : port) + "/" + serviceName;
        }

        /// <summary>The proxy of the service at url.</summary>
        public static object GetObject(Type type, string url, string appServer, Hashtable ports)
        {
            return Activator.GetObject(type, url);
        }
    }
}
