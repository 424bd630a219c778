/*
 * Handles the Ping action as a round-trip check. CreateMessageForClient builds a Ping request with
 * a new ActionId. HandleMessage checks an incoming Ping and answers Pong under the same ActionId.
 * ParseResultFromClient reads the Pong field of a reply.
 */
using Newtonsoft.Json.Linq;
using System;

namespace alteRen.Actions.Implementations
{
    public class PingWebsocketAction : IWebsocketAction
    {
        public WebsocketActionType ActionType => WebsocketActionType.Ping;

        public WebsocketMessage CreateMessageForClient()
        {
            var result = new WebsocketMessage(this.ActionType);

            result.Message.Ping = "Ping";

            return result;
        }

        public WebsocketMessage HandleMessage(WebsocketMessage wsMessage)
        {
            string pingMessageFromClient = wsMessage.Message.Ping.ToString();

            // The match is exact and case-sensitive, so a payload of "ping" raises the exception.
            if (!pingMessageFromClient.Equals("Ping"))
            {
                throw new WebsocketActionException("Ping-action got wrong string. Should receive 'Ping'. Got '" + pingMessageFromClient + "'.");
            }

            dynamic answer = new JObject();
            answer.Pong = "Pong";

            var wsAnswer = wsMessage.CreateAnswer(answer);
            return wsAnswer;
        }

        public string ParseResultFromClient(WebsocketMessage websocketMessage)
        {
            return websocketMessage.Message.Pong.ToString();
        }
    }
}
