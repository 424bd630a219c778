/*
 * Runs as a child process that the server starts with the server id, its own id and the port as
 * arguments. It receives requests on one websocket bound to its own client channel and sends
 * replies through a second one to the shared server channel. Start connects the receiver,
 * announces the client with an Online message, then blocks until a Kill message, a socket error or
 * close, or a failed request sets the kill flag. Each request goes to the first registered action
 * whose type matches, and its result is sent back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prilaTor.Retry;
using fentaVel.CommonServer.Logging;
using alteRen.Actions;
using alteRen.Actions.Implementations;
using alteRen.Helper;
using WebSocketSharp;

namespace alteRen
{
    public class AlteRenClient
    {
        private ILoggerFacade Logger { get; } = LoggingFactory.Instance.GetLogger(typeof(AlteRenClient));
        /// <summary>
        /// Attempt count and timeout handed to RetryHelper.Retry for each send to the server.
        /// </summary>
        private const int SendToServerAttempts = 3;
        private const int SendToServerTimeout = 10_000;

        private Guid Id { get; }
        private Guid ServerId { get; }
        private int WebsocketPort { get; }
        private WebSocket WebSocket { get; }
        private WebSocket Sender { get; }
        /// <summary>
        /// Set from websocket event threads and polled by RunUntilKilled; once true, the client
        /// shuts down.
        /// </summary>
        private bool WebsocketKilled { get; set; }
        /// <summary>
        /// Searched in registration order; the first action with a matching type handles the
        /// message, so a later duplicate is never used.
        /// </summary>
        private IList<IWebsocketAction> Actions { get; }

        private AlteRenClient(string serverId, string id, int websocketPort)
        {
            this.ServerId = Guid.Parse(serverId);
            this.Id = Guid.Parse(id);
            this.WebsocketPort = websocketPort;
            this.WebsocketKilled = false;
            this.Actions = new List<IWebsocketAction>();

            Logger.Debug($"{id}: Init client {id} - Serverport {websocketPort} - ServerId {ServerId}");
            this.Sender = new WebSocket(WebsocketHelper.GetServerUrl(WebsocketPort));
            this.AddDefaultActions();
            // Listens on /client-{Id}, the channel the server registers and sends to for this id.
            this.WebSocket = new WebSocket(WebsocketHelper.GetClientUrl(WebsocketPort, Id));
        }

        public static AlteRenClient FromCommandLine(string[] args)
        {
            // Arguments in order: server id, client id, port, as the server passes them; malformed
            // values throw here.
            return new AlteRenClient(args[0], args[1], int.Parse(args[2]));
        }

        private void AddDefaultActions()
        {
            this.RegisterAction(new PingWebsocketAction());
        }

        public void Start()
        {
            Logger.Debug($"{Id}: Starting Client");
            this.StartWebSocket();
            // Online goes out only after the receiver has connected, and the server sends nothing
            // to this client before seeing it.
            this.SendClientIsOnline();
            this.RunUntilKilled();
        }

        private void SendClientIsOnline()
        {
            var msgOnline = new WebsocketMessage(WebsocketActionType.Online);
            msgOnline.Message.SenderId = Id.ToString();
            // The server records ActionId as the online client id, so it must carry this client's
            // id.
            msgOnline.ActionId = Id.ToString();
            this.SendToServer(msgOnline);
        }

        private void RunUntilKilled()
        {
            // Polls every 250 ms, keeping Start blocked for the client's lifetime.
            while (!this.WebsocketKilled)
            {
                Thread.Sleep(250);
            }

            if (this.WebSocket.IsAlive)
            {
                this.WebSocket.Close(CloseStatusCode.Normal);
            }
        }

        private void StartWebSocket()
        {
            Logger.Debug($"{Id}: Starting Client Websocket");
            WebSocket.OnOpen += (sender, args) => Logger.Info($"{Id}: Websocket opened");
            WebSocket.OnMessage += (sender, args) =>
            {
                Logger.Debug($"{Id}: Got new message");
                this.ProcessMessage(args.Data);
            };
            WebSocket.OnError += (sender, args) =>
            {
                Logger.Error($"{Id}: Websocket killed");
                Logger.Error(args.Message);
                Logger.Error(args.Exception.StackTrace);
                this.WebsocketKilled = true;
            };
            WebSocket.OnClose += (sender, args) =>
            {
                Logger.Warn($"{Id}: Websocket closed");
                Logger.Warn($"{Id}: {args.Reason}");
                this.WebsocketKilled = true;
            };
            WebSocket.Connect();
            Logger.Debug($"{Id}: Started client websocket");
        }

        private void ProcessMessage(string msg)
        {
            var websocketMessage = WebsocketMessage.FromJsonString(msg);
            Logger.Debug($"{Id}: Processing message {websocketMessage.ActionId} - {websocketMessage.ActionType}");
            try
            {
                if (websocketMessage.ActionType == WebsocketActionType.Kill)
                {
                    this.WebsocketKilled = true;
                    return;
                }
                // The reply travels over the sender socket to /Server, where the server claims it
                // by ActionId.
                var response = FindAction(websocketMessage).HandleMessage(websocketMessage);
                Logger.Debug($"{Id}: Finished processing message {response.ActionId} - {response.ActionType}");
                this.SendToServer(response);
            }
            catch (Exception e)
            {
                // A failed request is reported to the server as an Error message under the
                // request's ActionId, then the client stops; the server's respawn loop sees the
                // exit and starts a new one.
                this.ProcessError(websocketMessage, e);
                this.WebsocketKilled = true;
            }
        }

        private IWebsocketAction FindAction(WebsocketMessage websocketMessage)
        {
            // An unmatched type throws, which ProcessMessage reports to the server and then stops
            // the client.
            if (this.Actions.All(x => x is null || !x.ActionType.Equals(websocketMessage.ActionType)))
            {
                throw new WebsocketActionException($"Action-Type {websocketMessage.ActionType} not registered in client.");
            }
            return this.Actions.First(x => x.ActionType.Equals(websocketMessage.ActionType));
        }

        private void ProcessError(WebsocketMessage websocketMessage, Exception ex)
        {
            this.Logger.Error($"Client {Id}: Exception while processing message {websocketMessage.ActionId}. Send exception to server...");
            this.Logger.Error($"Client {Id}: {ex.Message}");
            this.Logger.Error($"Client {Id}: {ex.StackTrace}");
            var errorMessage = websocketMessage.CreateErrorMessage(websocketMessage.ActionId, ex);
            this.SendToServer(errorMessage);
        }

        private void SendToServer(WebsocketMessage msg)
        {
            Logger.Debug($"{Id}: Send back to server: {msg.ActionId} - {msg.ActionType}");
            // Each attempt reconnects the sender if it is not open, so a dropped connection is
            // reopened on retry.
            RetryHelper.Retry<Exception>(() =>
            {
                if (Sender.ReadyState != WebSocketState.Open)
                {
                    this.Sender.Connect();
                    this.Sender.Ping(); // a round trip first: websocket-sharp drops a frame that comes while the server still opens the session
                }
                this.Sender.Send(msg.ToJsonString());
            }, SendToServerAttempts, SendToServerTimeout);
        }

        public void RegisterAction(IWebsocketAction action)
        {
            this.Actions.Add(action);
        }
    }
}
