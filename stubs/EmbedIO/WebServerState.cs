// Stand-in for EmbedIO (the real library is not served by NuGet). Written from its callers in
// 004_quaveBexIpc (IpcServer, IpcAction, IpcPingAction, IpcKillAction), not recalled from the real library.
// It holds only the members those callers use and serves over System.Net.HttpListener.

namespace EmbedIO
{
    /// <summary>
    /// The life cycle of a <see cref="WebServer"/>.
    /// </summary>
    public enum WebServerState
    {
        Created,
        Listening,
        Stopped,
    }
}
