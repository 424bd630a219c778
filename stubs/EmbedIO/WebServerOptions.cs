// Stand-in for EmbedIO (the real library is not served by NuGet). Written from its callers in
// 004_quaveBexIpc (IpcServer, IpcAction, IpcPingAction, IpcKillAction), not recalled from the real library.
// It holds only the members those callers use and serves over System.Net.HttpListener.

using System.Collections.Generic;

namespace EmbedIO
{
    /// <summary>
    /// The options a <see cref="WebServer"/> is created with.
    /// </summary>
    public sealed class WebServerOptions
    {
        internal List<string> UrlPrefixes { get; } = new List<string>();

        internal HttpListenerMode Mode { get; private set; }

        /// <summary>
        /// Adds a prefix (e.g. <c>http://localhost:1234/</c>) the server listens on.
        /// </summary>
        public WebServerOptions WithUrlPrefix(string urlPrefix)
        {
            UrlPrefixes.Add(urlPrefix);
            return this;
        }

        /// <summary>
        /// Sets the listener mode.
        /// </summary>
        public WebServerOptions WithMode(HttpListenerMode mode)
        {
            Mode = mode;
            return this;
        }
    }
}
