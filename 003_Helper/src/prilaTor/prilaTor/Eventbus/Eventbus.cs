namespace prilaTor.Eventbus
{
  using System.Collections.Generic;
  using System.Linq;
  using System.Runtime.CompilerServices;
  using System.Threading;

  using Microsoft.CSharp.RuntimeBinder;

  /// <summary>
  ///   Event bus for passing notifications between multiple objects using a decoupled publish/subscribe pattern
  /// </summary>
  public sealed class Eventbus
  {
    #region private fields

    private readonly Dictionary<System.Type, List<System.WeakReference>> _subscribers =
      new Dictionary<System.Type, List<System.WeakReference>>();

    #endregion

    #region Threading Flag & Methods

    private readonly object _threadingLock = new object();

    #endregion Threading Flag & Methods

    #region private fields

    private System.WeakReference _deadEventHandler;

    private System.WeakReference _errorEventHandler;

    #endregion

    #region public properties

    /// <summary>
    ///   Called when a published event is not handled by any subscriber
    /// </summary>
    /// <remarks>
    ///   Only a weak reference is maintained, so you must keep an instance of the handler.
    ///   These are held as weak references, so bear in mind that delegates will be garbage collected when out of scope.
    ///   When you respond to a dead event, you should not re-raise it
    /// </remarks>
    public System.Action<object> DeadEventHandler
    {
      get
      {
        lock (this._threadingLock) {
          if (this._deadEventHandler == null) {
            return null;
          }
          if (this._deadEventHandler.IsAlive) {
            return this._deadEventHandler.Target as System.Action<object>;
          }
          this._deadEventHandler = null;
          return null;
        }
      }
      set
      {
        lock (this._threadingLock) {
          this._deadEventHandler = value == null ? null : new System.WeakReference(value);
        }
      }
    }

    /// <summary>
    ///   Called when a handler causes an exception when invoked
    /// </summary>
    /// <remarks>
    ///   Only a weak reference is maintained, so you must keep an instance of the handler.
    ///   These are held as weak references, so bear in mind that delegates will be garbage collected when out of scope.
    /// </remarks>
    public System.Action<object, object, System.Exception> ErrorEventHandler
    {
      get
      {
        lock (this._threadingLock) {
          if (this._errorEventHandler == null) {
            return null;
          }
          if (this._errorEventHandler.IsAlive) {
            return this._errorEventHandler.Target as System.Action<object, object, System.Exception>;
          }
          this._errorEventHandler = null;
          return null;
        }
      }
      set
      {
        lock (this._threadingLock) {
          this._errorEventHandler = value == null ? null : new System.WeakReference(value);
        }
      }
    }
    #endregion

    #region private methods

    private static IEnumerable<System.Type> GetISubscriberEventTypes(object subscriber)
    {
      foreach (var genericInterface in subscriber.GetType().GetInterfaces()
                 .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ISubscriber<>))) {
        yield return genericInterface.GetGenericArguments()[0];
      }
    }

    private static bool TryPublishAsInterface<TEventType>(object subscriber, TEventType eventToPublish)
    {
      if (!subscriber.GetType().GetInterfaces()
          .Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ISubscriber<>))) {
        return false;
      }

      // Send onevent to subscriber itself, if subscribe is in GUI - Thread it will also be send on GUI-Thread, if just in
      // a Thread, it would be send in the Thread
      var context = SynchronizationContext.Current;
      if (context == null) {
        context = new SynchronizationContext();
      }

      object tempSubscriber = subscriber;
      context.Send(s => { ((dynamic) tempSubscriber).OnEvent(eventToPublish); }, null);

      return true;
    }

    private static bool TryPublishAsAction<TEventType>(object subscriber, TEventType eventToPublish)
    {
      var type = subscriber.GetType();
      if (!type.IsGenericType || type.GetGenericTypeDefinition() != typeof(System.Action<>)) {
        return false;
      }

      // Send onevent to subscriber itself, if subscribe is in GUI - Thread it will also be send on GUI-Thread, if just in
      // a Thread, it would be send in the Thread
      var context = SynchronizationContext.Current;
      if (context == null) {
        context = new SynchronizationContext();
      }

      object tempSubscriber = subscriber;
      context.Send(s => { ((dynamic) tempSubscriber)(eventToPublish); }, null);

      return true;
    }

    private static void RemoveDeadWeakReferences(IList<System.WeakReference> list)
    {
      for (var i = 0; i < list.Count; i++) {
        if (!list[i].IsAlive) {
          list.RemoveAt(i--);
        }
      }
    }

    private IEnumerable<System.Type> GetAssignableSubscribedTypes(System.Type type)
    {
      var subscribedTypes = this._subscribers.Keys.ToList();

      if (subscribedTypes.Count == 0) {
        yield break;
      }

      foreach (var subscribedType in subscribedTypes) {
        if (subscribedType.IsAssignableFrom(type)) {
          yield return subscribedType;
        }
      }
    }

    private IEnumerable<object> GetAliveSubscribersForTypes(IEnumerable<System.Type> types)
    {
      foreach (var type in types) {
        foreach (var subscriber in this.GetAliveSubscribersForType(type)) {
          yield return subscriber;
        }
      }
    }

    private IEnumerable<object> GetAliveSubscribersForType(System.Type type)
    {
      if (!this._subscribers.ContainsKey(type)) {
        yield break;
      }

      var subscribers = new List<System.WeakReference>(this._subscribers[type]);
      if (subscribers.Count == 0) {
        yield break;
      }

      foreach (var subscriber in subscribers) {
        if (subscriber.IsAlive) {
          yield return subscriber.Target;
        }
      }
    }

    private void UnsubscribeSubscriberForTypes(object subscriber, IEnumerable<System.Type> types)
    {
      foreach (var type in types) {
        this.UnsubscribeSubscriberForType(subscriber, type);
      }
    }

    private void UnsubscribeSubscriberForType(object subscriber, System.Type type)
    {
      if (!this._subscribers.ContainsKey(type)) {
        return;
      }

      var subscribers = this._subscribers[type];
      for (var i = 0; i < subscribers.Count; i++) {
        var weakReference = subscribers[i];
        if (weakReference.IsAlive && subscriber == weakReference.Target) {
          subscribers.RemoveAt(i--);
        }
      }
    }

    private void SubscribeForType(System.WeakReference weakReference, System.Type type)
    {
      List<System.WeakReference> weakReferenceList;
      if (this._subscribers.ContainsKey(type)) {
        weakReferenceList = this._subscribers[type];
      }
      else {
        weakReferenceList = new List<System.WeakReference>();
        this._subscribers.Add(type, weakReferenceList);
      }

      weakReferenceList.Add(weakReference);
    }

    private bool PublishExceptionWrapper<TEventType>(object subscriber, TEventType eventToPublish,
                                                     System.Func<object, TEventType, bool> publishFunc)
    {
      try {
        return publishFunc(subscriber, eventToPublish);
      }
      catch (System.Exception e) {
        this.ErrorEventHandler?.Invoke(subscriber, eventToPublish, e);

        return false;
      }
    }

    #endregion

    #region public methods

    /// <summary>
    ///   Publishes an event of a specified type
    /// </summary>
    /// <typeparam name="TEventType">Type of the event to publish</typeparam>
    /// <param name="eventToPublish">Event to pblish</param>
    /// <remarks>
    ///   Subscribers will receive events of sub-types, so if you publish an instance of a type which implements an interface
    ///   and subscribers are registered for that interface type, they will also receive the event.
    /// </remarks>
    public void Publish<TEventType>(TEventType eventToPublish)
    {
      lock (this._threadingLock) {
        var type = typeof(TEventType);

        // try to deliver the event to every alive subscriber of an assignable type
        var success = false;
        var subscribers = this.GetAliveSubscribersForTypes(this.GetAssignableSubscribedTypes(type));
        foreach (var subscriber in subscribers) {
          if (this.PublishExceptionWrapper(subscriber, eventToPublish, TryPublishAsInterface))
            success = true;
          else if (this.PublishExceptionWrapper(subscriber, eventToPublish, TryPublishAsAction))
            success = true;
        }

        // call the dead event handler if no other subscriber took the event
        if (success) {
          return;
        }

        var handler = this.DeadEventHandler;
        if (handler == null) {
          return;
        }

        handler(eventToPublish);
      }
    }

    /// <summary>
    ///   Unsubscribes an object from each <see cref="ISubscriber{TEventType}">ISubscriber</see> type interface it
    ///   implements.
    /// </summary>
    /// <param name="subscriber">Object to unsubscribe</param>
    public void Unsubscribe(object subscriber)
    {
      if (subscriber == null) {
        throw new System.ArgumentException();
      }

      var genericArgumentTypes = GetISubscriberEventTypes(subscriber);

      lock (this._threadingLock) {
        this.UnsubscribeSubscriberForTypes(subscriber, genericArgumentTypes);
      }
    }

    /// <summary>
    ///   Cleans up 'dead' subscribers from the subscription list.
    /// </summary>
    public void RemoveDeadSubscribers()
    {
      lock (this._threadingLock) {
        this.RemoveTypeSpecificDeadSubscribers();
      }
    }

    private void RemoveTypeSpecificDeadSubscribers()
    {
      foreach (var type in this._subscribers.Keys.ToList()) {
        var subscribers = this._subscribers[type];

        RemoveDeadWeakReferences(subscribers);

        if (subscribers.Count == 0) {
          this._subscribers.Remove(type);
        }
      }
    }

    #endregion
    /// <summary>
    ///   Subscribes an object, each <see cref="ISubscriber{TEventType}">ISubscriber</see> type interface it implements will be
    ///   added as a handler.
    /// </summary>
    /// <remarks>
    ///   Only a weak reference is maintained, so you must keep an instance of the subscriber.
    ///   These are held as weak references, so bear in mind that objects will be garbage collected when out of scope.
    /// </remarks>
    /// <param name="subscriber">Object to subscribe</param>
    public void Subscribe(object subscriber)
    {
      if (subscriber == null) {
        throw new System.ArgumentException();
      }

      var genericArgumentTypes = GetISubscriberEventTypes(subscriber);

      lock (this._threadingLock) {
        var weakReference = new System.WeakReference(subscriber);
        foreach (var genericArgumentType in genericArgumentTypes) {
          this.SubscribeForType(weakReference, genericArgumentType);
        }
      }
    }
  }
}
