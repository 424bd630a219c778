/*
 * Relays each message to every session on the same service path, sender included.
 */
using WebSocketSharp;
using WebSocketSharp.Server;

namespace alteRen
{
    public class AlteRenBehaviour : WebSocketBehavior
    {
        protected override void OnMessage(MessageEventArgs e)
        {
            this.Sessions.BroadcastAsync(e.Data, () => { });
        }
    }
}
