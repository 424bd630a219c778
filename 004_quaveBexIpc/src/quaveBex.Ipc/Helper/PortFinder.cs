/*
 * Picks a local port between 11337 and 14242 that no active TCP connection, TCP listener or UDP
 * listener reports as in use. GetNextFreePort takes one snapshot from GetUsedPorts and probes
 * upward from the start of the range. It keeps the probe offset in a static counter that all calls
 * share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace quaveBex.Ipc.Helper
{
    public static class PortFinder
    {
        private static int _counter = 0;
        private const int StartingPort = 11337;
        private const int EndPort = 14242;

        private static IEnumerable<int> GetUsedPorts()
        {
            var usedPorts = new List<int>();
            var properties = IPGlobalProperties.GetIPGlobalProperties();

            //getting active tcp connections
            var tcpConnInfoArray = properties.GetActiveTcpConnections();
            usedPorts.AddRange(tcpConnInfoArray.Select(n => n.LocalEndPoint.Port));

            //getting active tcp listeners - WCF service listening in tcp
            var tcpConnInfoListeners = properties.GetActiveTcpListeners();
            usedPorts.AddRange(tcpConnInfoListeners.Select(n => n.Port));

            //getting active udp listeners
            var udpConnInfoListeners = properties.GetActiveUdpListeners();
            usedPorts.AddRange(udpConnInfoListeners.Select(n => n.Port));

            return usedPorts;
        }

        public static int GetNextFreePort()
        {
            var activePorts = GetUsedPorts().ToList();

            // The bound is recomputed on each pass while _counter grows. For example, with 11337
            // and 11338 in use, it probes 11337, then 11338, then returns 11339.
            for (var indx = 0; indx < EndPort - StartingPort - _counter; indx++)
            {
                var port = StartingPort + _counter++;
                if (activePorts.Contains(port))
                    continue;

                // Resetting here makes the next call probe from 11337 again.
                _counter = 0;
                return port;
            }

            throw new SystemException($"Not free port between {StartingPort} and {EndPort} found.");
        }
    }
}
