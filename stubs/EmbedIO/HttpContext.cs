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
    /// An <see cref="IHttpContext"/> over a <see cref="HttpListenerContext"/>.
    /// </summary>
    internal sealed class HttpContext : IHttpContext
    {
        private readonly HttpListenerContext _context;

        public HttpContext(HttpListenerContext context)
        {
            _context = context;
        }

        public HttpListenerRequest Request => _context.Request;

        public HttpListenerResponse Response => _context.Response;

        public async Task<string> GetRequestBodyAsStringAsync()
        {
            using var reader = new StreamReader(Request.InputStream, Request.ContentEncoding ?? Encoding.UTF8);
            return await reader.ReadToEndAsync().ConfigureAwait(false);
        }

        public async Task SendStringAsync(string content, string contentType, Encoding encoding)
        {
            Response.ContentType = contentType;
            Response.ContentEncoding = encoding;
            using var writer = OpenResponseText(encoding, true, false);
            await writer.WriteAsync(content).ConfigureAwait(false);
        }

        public TextWriter OpenResponseText(Encoding encoding, bool buffered, bool preferCompression)
        {
            return new StreamWriter(Response.OutputStream, encoding);
        }
    }
}
