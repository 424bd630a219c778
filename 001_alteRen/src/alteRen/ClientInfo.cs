/*
 * Server-side handle for one spawned client process: its id, which names the client's channel, and
 * a websocket opened on first Send and reused for sending to that channel. IsAlive reads the
 * process state, reporting false before a process is assigned or when it can't be queried.
 */
using System;
using System.Diagnostics;
using alteRen.Exceptions;
using alteRen.Helper;
using WebSocketSharp;

namespace alteRen
{
    public class ClientInfo
    {
        public Guid Id { get; }
        private WebSocket Sender { get; set; }
        private int Port { get; }

        public Process ClientProcess { get; set; }

        public bool IsAlive
        {
            get
            {
                if (ClientProcess == null)
                {
                    return false;
                }
                // HasExited throws InvalidOperationException when no process is associated, e.g.
                // before Start; that counts as not alive.
                try
                {
                    return !ClientProcess.HasExited;
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
            }
        }

        public ClientInfo(int port)
        {
            this.Id = Guid.NewGuid();
            this.Port = port;
        }

        public void Start()
        {
            ClientProcess.Start();
        }

        public void Send(string msg)
        {
            if (this.Sender == null)
            {
                this.Sender = new WebSocket(WebsocketHelper.GetClientUrl(this.Port, this.Id));
                Sender.Connect();
                Sender.Ping(); // a round trip first: websocket-sharp drops a frame that comes while the server still opens the session
                Sender.Log.Output = (_, __) => { };
            }
            try
            {
                this.Sender.Send(msg);
            }
            catch (Exception e)
            {
                // Any send failure is wrapped so the server treats it as a dead client and may
                // respawn.
                throw new WebSocketClientOrServerDeadException("Unable to send message", e);
            }
        }
    }
}
