// Stand-in for EmbedIO (the real library is not served by NuGet). Written from its callers in
// 004_quaveBexIpc (IpcServer, IpcAction, IpcPingAction, IpcKillAction), not recalled from the real library.
// It holds only the members those callers use and serves over System.Net.HttpListener.

using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using EmbedIO.Actions;

namespace EmbedIO
{
    /// <summary>
    /// A small HTTP server: each request goes to the first module that matches it (404 when none does);
    /// an exception thrown while answering goes to the handler set by <see cref="HandleUnhandledException"/>
    /// (500 when none is set).
    /// </summary>
    public sealed class WebServer : IDisposable
    {
        private readonly List<ActionModule> _modules = new List<ActionModule>();
        private Func<IHttpContext, Exception, Task> _onUnhandledException;
        private int _state = (int)WebServerState.Created;

        public WebServer(Func<WebServerOptions, WebServerOptions> configure)
        {
            var options = configure(new WebServerOptions());
            Mode = options.Mode;
            Listener = new WebServerListener(options.UrlPrefixes);
        }

        public HttpListenerMode Mode { get; }

        public WebServerListener Listener { get; }

        public WebServerState State => (WebServerState)Volatile.Read(ref _state);

        public WebServer WithModule(ActionModule module)
        {
            lock (_modules)
                _modules.Add(module);
            return this;
        }

        public WebServer HandleUnhandledException(Func<IHttpContext, Exception, Task> handler)
        {
            _onUnhandledException = handler;
            return this;
        }

        /// <summary>
        /// Starts listening and answers requests until the listener is stopped or <paramref name="cancellationToken"/> is cancelled.
        /// </summary>
        public async Task RunAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                Listener.Start();
                Volatile.Write(ref _state, (int)WebServerState.Listening);
                using (cancellationToken.Register(Listener.Stop))
                {
                    while (!cancellationToken.IsCancellationRequested && Listener.IsListening)
                    {
                        HttpListenerContext context;
                        try
                        {
                            context = await Listener.GetContextAsync().ConfigureAwait(false);
                        }
                        catch (Exception) when (!Listener.IsListening)
                        {
                            break;
                        }

                        _ = Task.Run(() => HandleContextAsync(context));
                    }
                }
            }
            finally
            {
                Volatile.Write(ref _state, (int)WebServerState.Stopped);
            }
        }

        private async Task HandleContextAsync(HttpListenerContext listenerContext)
        {
            var context = new HttpContext(listenerContext);
            try
            {
                var module = FindModule(listenerContext.Request.HttpMethod, listenerContext.Request.Url.AbsolutePath);
                if (module == null)
                    context.Response.StatusCode = 404;
                else
                    await module.HandleAsync(context).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                try
                {
                    if (_onUnhandledException != null)
                        await _onUnhandledException(context, exception).ConfigureAwait(false);
                    else
                        context.Response.StatusCode = 500;
                }
                catch (Exception)
                {
                    // the response is already under way; it is closed as it is
                }
            }
            finally
            {
                try
                {
                    listenerContext.Response.Close();
                }
                catch (Exception)
                {
                    // the client is gone or the response was closed by its writer
                }
            }
        }

        private ActionModule FindModule(string httpMethod, string path)
        {
            lock (_modules)
                return _modules.Find(m => m.Matches(httpMethod, path));
        }

        public void Dispose()
        {
            Listener.Stop();
            Listener.Close();
        }
    }
}
