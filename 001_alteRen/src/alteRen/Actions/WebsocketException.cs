/*
 * Exception type that Json.NET can build from its message, or that can be rebuilt from
 * serialization data.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace alteRen.Actions
{
    [Serializable]
    public class WebsocketException : Exception
    {
        [JsonConstructor]
        public WebsocketException(string message) : base(message)
        {
        }

        public WebsocketException(SerializationInfo info, StreamingContext context) : base(info.GetString("Message"))
        {
        }
    }
}
