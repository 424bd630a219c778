// Stand-in for EmbedIO (the real library is not served by NuGet). Written from its callers in
// 004_quaveBexIpc (IpcServer, IpcAction, IpcPingAction, IpcKillAction), not recalled from the real library.
// It holds only the members those callers use and serves over System.Net.HttpListener.

namespace EmbedIO
{
    /// <summary>
    /// The HTTP method a module answers; the name is compared with the request's method.
    /// </summary>
    public enum HttpVerbs
    {
        Post,
    }
}
