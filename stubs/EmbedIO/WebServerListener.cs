// Stand-in for EmbedIO (the real library is not served by NuGet). Written from its callers in
// 004_quaveBexIpc (IpcServer, IpcAction, IpcPingAction, IpcKillAction), not recalled from the real library.
// It holds only the members those callers use and serves over System.Net.HttpListener.

using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace EmbedIO
{
    /// <summary>
    /// The listener of a <see cref="WebServer"/>: a System.Net.HttpListener that may be stopped more than once,
    /// also after the server was disposed.
    /// </summary>
    public sealed class WebServerListener
    {
        private readonly object _lock = new object();
        private readonly HttpListener _listener = new HttpListener();
        private bool _closed;

        internal WebServerListener(IEnumerable<string> urlPrefixes)
        {
            foreach (var prefix in urlPrefixes)
                _listener.Prefixes.Add(prefix);
        }

        public bool IsListening
        {
            get
            {
                lock (_lock)
                    return !_closed && _listener.IsListening;
            }
        }

        /// <summary>
        /// Stops listening; pending and further requests are refused.
        /// </summary>
        public void Stop()
        {
            lock (_lock)
            {
                if (!_closed && _listener.IsListening)
                    _listener.Stop();
            }
        }

        internal void Start()
        {
            lock (_lock)
                _listener.Start();
        }

        internal Task<HttpListenerContext> GetContextAsync()
        {
            return _listener.GetContextAsync();
        }

        internal void Close()
        {
            lock (_lock)
            {
                if (_closed)
                    return;
                _closed = true;
                _listener.Close();
            }
        }
    }
}
