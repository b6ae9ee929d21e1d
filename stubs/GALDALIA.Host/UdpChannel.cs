// Stand-in of the host's UDP channel: sends datagrams, and hands each datagram received on a listened loopback port to
// its listener as GBK text.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GALDALIA.Plugin.Core;

namespace GALDALIA.Host
{
    public class UdpChannel : IUdpChannelPlugin
    {
        private readonly ConcurrentDictionary<int, UdpClient> listeners = new ConcurrentDictionary<int, UdpClient>();

        public void SendMessage(byte[] data, string ip, int port)
        {
            using (var client = new UdpClient())
            {
                client.Send(data, data.Length, ip, port);
            }
        }

        /// <summary>
        /// A new listener on a port replaces the one before it.
        /// </summary>
        public void StartListen(int port, Action<string> received)
        {
            StopListen(port);
            var client = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            listeners[port] = client;
            new Thread(() =>
            {
                var gbk = Encoding.GetEncoding("gbk");
                while (true)
                {
                    var remote = new IPEndPoint(IPAddress.Any, 0);
                    byte[] data;
                    try
                    {
                        data = client.Receive(ref remote);
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    received(gbk.GetString(data));
                }
            }) { IsBackground = true }.Start();
        }

        public void StopListen(int port)
        {
            if (listeners.TryRemove(port, out var client))
                client.Close();
        }
    }
}
