/*
 * Abstract root of the event types; its protected constructor allows only subclasses to create
 * instances.
 */
namespace dalriVio.Events
{
    public abstract class BaseEvent
    {
        #region Constructors and Destructors
        
        protected BaseEvent()
        {
        }
        
        #endregion
    }
}
