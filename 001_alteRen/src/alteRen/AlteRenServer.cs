/*
 * Hosts a websocket server on a free local port, keeps one client process running and gives
 * callers a blocking request/response call to it. Requests go out through ClientInfo on the
 * client's channel; replies and Online announcements come back on the shared /Server channel,
 * where a listener files replies into Messages by ActionId and Online ids into OnlineClients.
 * SendAndWaitForResponse polls Messages until the reply appears, the client changes or dies, or an
 * hour passes, resending or respawning on failure. A background task respawns the client whenever
 * its process exits; Start must run before any send.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using fentaVel.CommonServer.Logging;
using alteRen.Actions;
using alteRen.Exceptions;
using alteRen.Helper;
using Newtonsoft.Json;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace alteRen
{
    public class AlteRenServer
    {
        private static readonly TimeSpan MaxClientTimeout = TimeSpan.FromHours(1);

        private Guid Id { get; }
        private WebSocketServer WebSocketServer { get; set; }
        private WebSocket WebSocketServerListener { get; set; }
        private int WebsocketPort { get; set; }
        private string ClientExe { get; }
        private CancellationTokenSource CancellationTokenSource { get; }
        private ILoggerFacade Logger { get; }
        /// <summary>
        /// Guards Client, Messages and the listener setup; it is held while the respawn paths
        /// spawn, so senders and pollers wait during a respawn.
        /// </summary>
        private readonly object _threadSync = new object();
        /// <summary>
        /// Separate lock for OnlineClients: SpawnClient waits for the Online message while often
        /// holding _threadSync, so recording that message under _threadSync would deadlock.
        /// </summary>
        private readonly object _threadSyncOnlineClients = new object();
        /// <summary>
        /// Replies keyed by ActionId; a newer reply with the same id overwrites an unclaimed older
        /// one.
        /// </summary>
        private IDictionary<string, WebsocketMessage> Messages { get; }
        private IList<string> OnlineClients { get; }
        private CancellationTokenSource RespawningClientTokenSource { get; set; }
        private ClientInfo Client { get; set; }

        public AlteRenServer(string clientExe)
        {
            this.Logger = LoggingFactory.Instance.GetLogger("AlteRenServer");
            this.Id = Guid.NewGuid();
            this.ClientExe = clientExe;
            this.CancellationTokenSource = new CancellationTokenSource();
            this.Messages = new Dictionary<string, WebsocketMessage>();
            this.OnlineClients = new List<string>();
            Logger.Info("Using client: " + clientExe);
            // The port is chosen here, before Start, so it stays fixed and is passed to every
            // client.
            this.InitWebsocketServer();
        }

        public void Start()
        {
            this.StartWebsocketServer();
            this.StartListener();
            
            this.Client = this.SpawnClient();
            this.RunTaskRespawningClient();
            Logger.Info("Started Server");
        }

        public void Stop()
        {
            // Needs Start to have run, since Start creates the respawn token source.
            this.RespawningClientTokenSource.Cancel();
            this.WebSocketServer.Stop();
        }

        private void InitWebsocketServer()
        {
            this.WebsocketPort = WebsocketHelper.GetNextFreePort();
            Logger.Info($"Used websocket port: {WebsocketPort}");
            this.WebSocketServer = new WebSocketServer($"ws://localhost:{WebsocketPort}");
            WebSocketServer.Log.Output = (_, __) => { };
            // Every client's replies and Online messages arrive on this one path, which
            // AlteRenBehaviour rebroadcasts to the listener.
            this.WebSocketServer.AddWebSocketService<AlteRenBehaviour>("/Server", () => new AlteRenBehaviour());
        }

        private void StartWebsocketServer()
        {
            // Turns off periodic removal of inactive sessions, so idle client connections are not
            // dropped.
            this.WebSocketServer.KeepClean = false;
            this.WebSocketServer.Start();
            Logger.Info("Started websocket server");
        }

        private void StartListener()
        {
            lock (this._threadSync)
            {
                // The listener joins /Server as an ordinary session and so receives every message
                // broadcast there.
                this.WebSocketServerListener = new WebSocket(WebsocketHelper.GetServerUrl(WebsocketPort));
                this.WebSocketServerListener.OnMessage += this.ProcessMessage;
                this.WebSocketServerListener.Log.Output = (_, __) => { };
                this.WebSocketServerListener.Connect();
                Logger.Info("Started Server listener");
            }
        }

        private void RunTaskRespawningClient()
        {
            this.RespawningClientTokenSource = new CancellationTokenSource();
            // Checks every 500 ms; check and spawn run under _threadSync, so they never overlap
            // RespawnClient or a sender picking the client.
            Task.Run(() =>
            {
                while (!RespawningClientTokenSource.IsCancellationRequested)
                {
                    lock (_threadSync)
                    {
                        if (!Client.IsAlive)
                        {
                            Client = SpawnClient();
                        }
                    }
                    Thread.Sleep(500);
                }
            }, RespawningClientTokenSource.Token);
        }


        /// <summary>
        /// Registers a channel for the new client, starts the executable with server id, client id
        /// and port, then blocks until that client's Online message arrives.
        /// </summary>
        private ClientInfo SpawnClient()
        {
            Logger.Info("Spawning client");
            var newClient = new ClientInfo(WebsocketPort);
            // The channel must exist before the process starts, because the client connects to it
            // right away.
            this.WebSocketServer.AddWebSocketService<AlteRenBehaviour>("/client-" + newClient.Id, () => new AlteRenBehaviour());
            // WorkingDirectory is the executable's folder; a path with no parent directory throws
            // before anything starts.
            var newClientProcess = new Process
            {
                StartInfo =
                {
                    FileName = ClientExe,
                    
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    Arguments = $"{Id} {newClient.Id} {WebsocketPort}",
                    WorkingDirectory = new FileInfo(this.ClientExe).Directory?.FullName ?? throw new WebsocketException("Unable to locate client executable"),
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                },
                EnableRaisingEvents = true
            };
            newClient.ClientProcess = newClientProcess;
            newClient.Start();
            var startTime = DateTime.Now;
            while (true)
            {
                // The Online message must arrive within ten seconds of process start, covering the
                // client's connects and send.
                if ((DateTime.Now - startTime).TotalSeconds > 10)
                {
                    throw new WebSocketCantSpawnClientException("Cannot start process " + ClientExe);
                }

                lock (_threadSyncOnlineClients)
                {
                    if (this.OnlineClients.Any(x => x.Equals(newClient.Id.ToString())))
                    {
                        // Removing the id keeps OnlineClients from growing with each spawn.
                        this.OnlineClients.Remove(newClient.Id.ToString());
                        break;
                    }
                }
                
                Thread.Sleep(100);
            }
            Logger.Info($"Added Client {newClient.Id}");
            return newClient;
        }

        private void RespawnClient()
        {
            lock (_threadSync)
            {
                // The replacement is spawned and online before the old process is killed, so
                // Client never points at a stopped process during the swap.
                var oldClient = Client;
                Client = SpawnClient();
                oldClient.ClientProcess.Kill();
            }
        }

        private void ProcessMessage(object sender, MessageEventArgs e)
        {
            var msg = WebsocketMessage.FromJsonString(e.Data);
            Logger.Info($"Server got message: {msg.ActionId} - {msg.ActionType}");
            if (msg.ActionType == WebsocketActionType.Online)
            {
                lock (this._threadSyncOnlineClients)
                {
                    this.OnlineClients.Add(msg.ActionId);
                }
                return;
            }
            lock (this._threadSync)
            {
                this.Messages[msg.ActionId] = msg;
            }
        }

        /// <summary>
        /// Entry point for callers: allows one generic retry on top of the client-specific ones,
        /// logs any final failure and rethrows it.
        /// </summary>
        public WebsocketMessage SendAndWaitForResponse(WebsocketMessage msg)
        {
            try
            {
                return this.SendAndWaitForResponse(msg, true);
            }
            catch (Exception e)
            {
                this.Logger.Error("An error occurred while sending to client and waiting for response", e);
                throw;
            }
        }

        /// <summary>
        /// Blocks until Client's process is alive and returns that instance; the respawn loop may
        /// replace it later, which GetResponse detects.
        /// </summary>
        private ClientInfo GetClient()
        {
            ClientInfo client = null;
            while (client == null)
            {
                if (client != null) break;
                lock (this._threadSync)
                {
                    if (!this.Client.IsAlive)
                        continue;
                    client = this.Client;
                }

                Thread.Sleep(100);
            }
            return client;
        }

        /// <summary>
        /// A changed client resends, a dead client or failed send may respawn and resend, and any
        /// other failure is retried once while retry is true; retryCounter is shared. E.g. from 0,
        /// three dead-client failures resend with counts 1, 2 and 3, and the fourth failure, at
        /// count 3, is rethrown.
        /// </summary>
        private WebsocketMessage SendAndWaitForResponse(WebsocketMessage msg, bool retry, int retryCounter = 0)
        {
            ClientInfo client;
            try
            {
                client = GetClient();
                Logger.Debug($"Sending message {msg.ActionId} - {msg.ActionType} to client {client.Id}");
                lock (_threadSync)
                {
                    client.Send(msg.ToJsonString());
                }

                WebsocketMessage rec = GetResponse(client, msg);
                Logger.Debug($"Got message back {msg.ActionId} - {msg.ActionType}");
                return rec;
            }
            catch (WebSocketClientChangedException)
            {
                if (retryCounter == 3)
                    throw;
                Logger.Warn($"Resending message {msg.ActionId} (RetryCounter: {retryCounter})");
                return this.SendAndWaitForResponse(msg, retry, ++retryCounter);
            }
            catch (WebSocketClientOrServerDeadException e)
            {
                if (retryCounter == 3)
                    throw;
                lock (_threadSync)
                {
                    // Respawns only a live process older than ten seconds: a dead one is left to
                    // the respawn loop and a fresh one is kept, so repeated failures don't churn
                    // clients.
                    if (Client.IsAlive && DateTime.Now - Client.ClientProcess.StartTime > TimeSpan.FromSeconds(10))
                    {
                        Logger.Warn($"Respawn client because of WebSocketClientOrServerDeadException (RetryCounter: {retryCounter})", e);
                        this.RespawnClient();
                    }
                }
                return this.SendAndWaitForResponse(msg, retry, ++retryCounter);
            }
            catch (Exception e)
            {
                if (retry)
                {
                    Logger.Warn($"Encountered error, attempting retry (RetryCounter: {retryCounter})", e);
                    return this.SendAndWaitForResponse(msg, false, ++retryCounter);
                }
                throw;
            }
        }

        /// <summary>
        /// Polls every 100 ms for a reply under msg.ActionId; a reply already stored wins over a
        /// client change, a dead process or a timeout.
        /// </summary>
        private WebsocketMessage GetResponse(ClientInfo client, WebsocketMessage msg)
        {
            var startTime = DateTime.Now;
            var savedClientId = client.Id;
            while (true)
            {
                lock (_threadSync)
                {
                    if (this.Messages.Any(x => x.Key.Equals(msg.ActionId)))
                    {
                        break;
                    }

                    // Compares with the id captured at send time, so a respawn during the wait
                    // leads to a resend to the new client.
                    if (!this.Client.Id.Equals(savedClientId))
                    {
                        throw new WebSocketClientChangedException();
                    }
                    if (!client.IsAlive)
                    {
                        throw new WebSocketClientOrServerDeadException("Client process exited unexpected");
                    }
                    // A client that stays alive but never replies fails after MaxClientTimeout.
                    if (DateTime.Now - startTime >= MaxClientTimeout)
                    {
                        throw new WebSocketClientOrServerDeadException("Client timeout");
                    }
                }
                Thread.Sleep(100);
            }

            Logger.Debug($"Got message {msg.ActionId} - {msg.ActionType}");
            KeyValuePair<string, WebsocketMessage> foundMsg;
            lock (_threadSync)
            {
                // Claimed and removed under one lock, so the same reply can't be returned twice.
                foundMsg = this.Messages.First(x => x.Key.Equals(msg.ActionId));
                this.Messages.Remove(msg.ActionId);
            }

            if (foundMsg.Value.ActionType != WebsocketActionType.Error)
            {
                return foundMsg.Value;
            }

            // An Error reply becomes an exception rebuilt from its serialized Exception field,
            // which the caller's generic catch may retry once.
            throw JsonConvert.DeserializeObject<WebsocketException>(foundMsg.Value.Message.Exception.ToString());
        }
    }
}
