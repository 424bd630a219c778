namespace prilaTor.Eventbus
{
  /// <summary>
  /// ISubscriber interface for handling EventBus event delivery
  /// </summary>
  /// <typeparam name="TEventType">Type of event to handle</typeparam>
  public interface ISubscriber<in TEventType>
  {
    /// <summary>
    /// Handle the event
    /// </summary>
    /// <param name="aEvent">Event to handle</param>
    void OnEvent(TEventType aEvent);
  }
}
