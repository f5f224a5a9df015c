using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace JALREVEX.Tests.AccessDevice
{
    internal static class StandInTerminal
    {
        private static readonly HashSet<int> UsedPorts = new HashSet<int>();

        /// <summary>
        /// A listener on 127.0.0.1 for a stand-in terminal. The stand-in keeps a terminal's memory
        /// per host and port for the whole run, so each call gets a port no earlier test used.
        /// </summary>
        internal static TcpListener Listen()
        {
            while (true)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                lock (UsedPorts)
                {
                    if (UsedPorts.Add(((IPEndPoint)listener.LocalEndpoint).Port))
                    {
                        return listener;
                    }
                }
                listener.Stop();
            }
        }
    }
}
