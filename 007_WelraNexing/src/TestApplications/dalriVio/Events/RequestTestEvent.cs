/*
 * Payload-free event derived from BaseEvent; only its type carries meaning.
 */
namespace dalriVio.Events
{
    public sealed class RequestTestEvent : BaseEvent
    {
        #region Constructors and Destructors

        public RequestTestEvent()
        {
        }

        #endregion
    }
}
