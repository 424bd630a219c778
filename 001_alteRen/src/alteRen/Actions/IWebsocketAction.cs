/*
 * Contract for handlers that turn an incoming websocket message into a reply.
 */
namespace alteRen.Actions
{
    public interface IWebsocketAction
    {
        WebsocketActionType ActionType { get; }

        WebsocketMessage HandleMessage(WebsocketMessage wsMessage);
    }
}
