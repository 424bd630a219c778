/*
 * Defines the contract for an action served over local HTTP, together with the client side that
 * calls it. On the server, Handle produces the reply object. On the client, SendAsync posts the
 * data as JSON to UrlPath and retries while the server answers 500. A final 500 becomes a
 * WrappedException. Otherwise the body is converted into T1 with ConvertJson, or with protobuf
 * when IsLargeData is set.
 */
using Newtonsoft.Json;
using ProtoBuf;
using RestSharp;
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using EmbedIO;

namespace quaveBex.Ipc
{
    public interface IIpcAction
    {
        string UrlPath { get; set; }
        bool IsLargeData { get; set; }

        /// <summary>
        /// Handles a request.
        /// </summary>
        /// <param name="httpContext">The Http Context.</param>
        /// <returns>An object that should need to be serializable.</returns>
        Task<object> Handle(IHttpContext httpContext);
    }

    /// <summary>
    /// T is the request type that SendAsync sends and HandleRequest receives; T1 is the response
    /// type that both sides produce.
    /// </summary>
    public abstract class IpcAction<T, T1> : IIpcAction
    {
        public abstract string UrlPath { get; set; }
        public abstract bool IsLargeData { get; set; }

        private const int MaxRetries = 10;
        public abstract Task<object> Handle(IHttpContext httpContext);

        protected abstract T1 HandleRequest(T data);

        protected abstract T1 ConvertJson(string response);

        private RestClient GetRestClient(string url)
        {
            return new RestClient(url)
            {
                Timeout = -1
            };
        }

        private async Task<IRestResponse> SendToServerAsync(string url, object data,
            CancellationToken cancellationToken = default,
            int retry = 0)
        {
            IRestResponse response = await Execute(url, data, cancellationToken);

            // retry starts at 0, and each 500 leads to another attempt while retry is at most
            // MaxRetries. A server that keeps failing is therefore hit 12 times, one second apart,
            // before CheckException runs.
            if (response.StatusCode == HttpStatusCode.InternalServerError && retry <= MaxRetries)
            {
                // theory. maybe the server is too busy to respond, due to many requests from the client.
                Thread.Sleep(1000);
                return await SendToServerAsync(url, data, cancellationToken, retry: ++retry);
            }

            CheckException(response);

            return response;
        }

        private async Task<IRestResponse> Execute(string url, object data,
            CancellationToken cancellationToken = default)
        {
            var client = GetRestClient(url);
            var req = new RestRequest(UrlPath, Method.POST);

            var stringContent = JsonConvert.SerializeObject(data, new JsonSerializerSettings
            {
                MaxDepth = 512
            });
            
            // Both branches send the same POST. Only the response handling in SendAsync differs:
            // it reads Content for JSON and RawBytes for protobuf.
            req.AddJsonBody(stringContent);
            if (!IsLargeData)
                return await client.ExecuteAsync<T1>(req, cancellationToken);
            
            return await client.ExecuteAsync(req, cancellationToken);
        }

        private void CheckException(IRestResponse response)
        {
            if (response.StatusCode != HttpStatusCode.InternalServerError) return;

            if (string.IsNullOrEmpty(response.Content))
            {
                throw new WrappedException(new InvalidOperationException("localhost responded with 500 and no content."));
            }

            // The body is read as the exception JSON that the server's exception handler writes.
            // It is wrapped so that the rebuilt exception's own stack trace is the one reported.
            var ex = JsonConvert.DeserializeObject<Exception>(response.Content);
            throw new WrappedException(ex);
        }

        public async Task<T1> SendAsync(string url, T data, CancellationToken cancellationToken = default)
        {
            var response = await SendToServerAsync(url, data, cancellationToken);
            
            if (!IsLargeData)
            {
                // ATTENTION! the return contain a " at the beginning and end!
                if (string.IsNullOrWhiteSpace(response.Content))
                {
                    throw new WrapperConvertException(
                        "Wrapper return content was null or empty. Properly the wrapper crashed.");
                }

                // Substring(1, Length - 1) drops only the first character and keeps everything
                // after it, including the last character, before ConvertJson parses the text.
                return ConvertJson(response.Content.Substring(1, response.Content.Length - 1));
            }


            // Large replies are raw protobuf bytes written by the server, so an empty body cannot
            // be deserialized and is rejected here.
            if (response.RawBytes == null || response.RawBytes.Length == 0)
            {
                throw new WrapperConvertException(
                    "Wrapper return content was null or empty. Properly the wrapper crashed.");
            }

            return ConvertProtobuf(response.RawBytes);
        }

        private T1 ConvertProtobuf(byte[] response)
        {
            using var stream = new MemoryStream(response);
            stream.Position = 0;
            return Serializer.Deserialize<T1>(stream);
        }
    }
}
