/*
 * Wraps one websocket exchange as an ActionId, an ActionType and a dynamic JSON payload. A new
 * request gets a fresh GUID as its ActionId. CreateAnswer, CreateGotMessageAnswer and
 * CreateErrorMessage copy that ActionId into replies, which ties each reply to its request.
 * ToJsonString and FromJsonString convert to and from the three-field JSON text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using alteRen.Actions.Implementations;

namespace alteRen.Actions
{
    public class WebsocketMessage
    {
        public string ActionId { get; set; }

        public WebsocketActionType ActionType { get; }

        public dynamic Message { get; set; }

        [JsonConstructor]
        public WebsocketMessage(string actionId, WebsocketActionType actionType, dynamic message)
        {
            this.ActionId = actionId;
            this.ActionType = actionType;
            this.Message = message;
        }

        public WebsocketMessage(WebsocketActionType actionType)
        {
            this.ActionId = Guid.NewGuid().ToString();
            this.ActionType = actionType;
            this.Message = new JObject();
        }

        public WebsocketMessage CreateAnswer(dynamic message)
        {
            return new WebsocketMessage(this.ActionId, this.ActionType, message);
        }

        public WebsocketMessage CreateAnswer()
        {
            return new WebsocketMessage(this.ActionId, this.ActionType, new JObject());
        }

        public WebsocketMessage CreateGotMessageAnswer()
        {
            return new WebsocketMessage(this.ActionId, WebsocketActionType.GotMessage, new JObject());
        }

        public string ToJsonString()
        {
            dynamic jObj = new JObject();
            jObj.ActionId = this.ActionId;
            jObj.ActionType = this.ActionType;
            jObj.Message = this.Message;

            return JsonConvert.SerializeObject(jObj);
        }

        public static WebsocketMessage FromJsonString(string rawMessage)
        {
            // check if valid json
            dynamic magic = JObject.Parse(rawMessage);

            // JObject.Parse above throws on malformed text before deserialization runs. Message is
            // then replaced with the token from that parsed object, so dynamic member access such
            // as Message.Ping works.
            var msg = JsonConvert.DeserializeObject<WebsocketMessage>(rawMessage);
            msg.Message = magic.Message;
            return msg;
        }

        public WebsocketMessage CreateErrorMessage(string websocketMessageActionId, Exception exception)
        {
            dynamic message = new JObject();
            message.Exception = JObject.FromObject(exception);
            // The error reply keeps this message's ActionId and carries the exception, serialized
            // as a JObject, under Exception.
            return new WebsocketMessage(ActionId, WebsocketActionType.Error, message);
        }
    }
}
