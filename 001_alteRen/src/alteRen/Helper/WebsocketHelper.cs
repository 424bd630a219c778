/*
 * Builds localhost websocket URLs and picks the server's port. The server and every client share
 * one port; the path separates the server channel /Server from each client's /client-{guid}, so
 * both ends derive the same URL from port and id alone. The chosen port is the lowest in range
 * that no active TCP connection, TCP listener or UDP listener uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using alteRen.Actions;

namespace alteRen.Helper
{
    public static class WebsocketHelper
    {
        public static string GetUrl(int port, string channel) => $"ws://localhost:{port}{channel}";
        public static string GetServerUrl(int port) => GetUrl(port, "/Server");
        public static string GetClientUrl(int port, Guid id) => GetUrl(port, "/client-" + id);

        private static IEnumerable<int> GetUsedPorts()
        {
            var usedPortList = new List<int>();
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            var tcpConnInfoArray = ipGlobalProperties.GetActiveTcpConnections();
            usedPortList.AddRange(tcpConnInfoArray.Select(n => n.LocalEndPoint.Port));
            var ipEndPointArray = ipGlobalProperties.GetActiveTcpListeners();
            usedPortList.AddRange(ipEndPointArray.Select(n => n.Port));
            ipEndPointArray = ipGlobalProperties.GetActiveUdpListeners();
            usedPortList.AddRange(ipEndPointArray.Select(n => n.Port));
            return usedPortList;
        }

        public static int GetNextFreePort()
        {
            const int PORT_START = 11337;
            const int PORT_END = 14242;

            var usedPorts = GetUsedPorts().ToList();
            // The upper bound is exclusive, so ports 11337 through 14241 are tried; e.g. with
            // 11337 and 11338 taken, 11339 is returned.
            for (int i = PORT_START; i < PORT_END; i++)
            {
                if (!usedPorts.Contains(i))
                {
                    return i;
                }
            }

            throw new WebsocketException($"Not free port between {PORT_START} and {PORT_END} found.");
        }
    }
}
