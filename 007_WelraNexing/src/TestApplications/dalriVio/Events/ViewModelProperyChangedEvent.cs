/*
 * Event that carries the name of a changed property. The constructor throws ArgumentException on
 * null, so PropertyName is never null, though an empty string is accepted.
 */
using System;

namespace dalriVio.Events
{
    public sealed class ViewModelProperyChangedEvent : BaseEvent
    {
        #region Constructors and Destructors

        public ViewModelProperyChangedEvent(string propertyName)
        {
            this.PropertyName = propertyName ?? throw new ArgumentException("propertyName");
        }

        #endregion

        #region Public Properties

        public string PropertyName { get; }

        #endregion
    }
}
