// Stand-in for EmbedIO (the real library is not served by NuGet). Written from its callers in
// 004_quaveBexIpc (IpcServer, IpcAction, IpcPingAction, IpcKillAction), not recalled from the real library.
// It holds only the members those callers use and serves over System.Net.HttpListener.

using System;
using System.Threading.Tasks;

namespace EmbedIO.Actions
{
    /// <summary>
    /// Answers the requests of one verb whose path is <c>route</c> or lies below it with <c>handler</c>.
    /// </summary>
    public sealed class ActionModule
    {
        private readonly string _route;
        private readonly HttpVerbs _verb;
        private readonly Func<IHttpContext, Task> _handler;

        public ActionModule(string route, HttpVerbs verb, Func<IHttpContext, Task> handler)
        {
            _route = route.TrimEnd('/');
            _verb = verb;
            _handler = handler;
        }

        internal bool Matches(string httpMethod, string path)
        {
            if (!string.Equals(httpMethod, _verb.ToString(), StringComparison.OrdinalIgnoreCase))
                return false;

            path = path.TrimEnd('/');
            return path == _route || path.StartsWith(_route + "/", StringComparison.Ordinal);
        }

        internal Task HandleAsync(IHttpContext context)
        {
            return _handler(context);
        }
    }
}
