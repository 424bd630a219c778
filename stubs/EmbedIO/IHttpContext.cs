// Stand-in for EmbedIO (the real library is not served by NuGet). Written from its callers in
// 004_quaveBexIpc (IpcServer, IpcAction, IpcPingAction, IpcKillAction), not recalled from the real library.
// It holds only the members those callers use and serves over System.Net.HttpListener.

using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace EmbedIO
{
    /// <summary>
    /// One request and its response.
    /// </summary>
    public interface IHttpContext
    {
        HttpListenerResponse Response { get; }

        /// <summary>
        /// Reads the whole request body as text, in the request's encoding.
        /// </summary>
        Task<string> GetRequestBodyAsStringAsync();

        /// <summary>
        /// Sends <paramref name="content"/> as the response, written through a <see cref="StreamWriter"/> with
        /// <paramref name="encoding"/> (so <see cref="Encoding.UTF8"/> puts its byte-order mark first).
        /// </summary>
        Task SendStringAsync(string content, string contentType, Encoding encoding);

        /// <summary>
        /// Opens a writer on the response body. The stand-in always writes straight through and uncompressed:
        /// <paramref name="buffered"/> and <paramref name="preferCompression"/> change nothing.
        /// </summary>
        TextWriter OpenResponseText(Encoding encoding, bool buffered, bool preferCompression);
    }
}
