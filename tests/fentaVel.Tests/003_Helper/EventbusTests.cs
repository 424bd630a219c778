/*
 * Publishes to a bus that has one string subscriber and a dead-event handler, showing that events
 * no subscriber takes go to that handler.
 */
using System.Collections.Generic;
using Xunit;

namespace fentaVel.Tests.Helper
{
	public sealed class EventbusTests
	{
		public sealed class StringSubscriber : prilaTor.Eventbus.ISubscriber<string>
		{
			public List<string> Received { get; } = new List<string>();

			public void OnEvent(string aEvent) => Received.Add(aEvent);
		}

		[Fact]
		public void Eventbus_DeliversToSubscribers_UntilUnsubscribed_ThenToDeadEventHandler()
		{
			var bus = new prilaTor.Eventbus.Eventbus();
			var subscriber = new StringSubscriber();
			var dead = new List<object>();
			System.Action<object> deadHandler = dead.Add;
			bus.DeadEventHandler = deadHandler;

			bus.Subscribe(subscriber);
			bus.Publish("first");
			// No subscriber takes int, so 42 goes to the dead-event handler, and so does "second"
			// after the unsubscribe.
			bus.Publish(42);
			bus.Unsubscribe(subscriber);
			bus.Publish("second");

			Assert.Equal(new[] { "first" }, subscriber.Received);
			Assert.Equal(new object[] { 42, "second" }, dead);
			// Keeps the handler delegate reachable until the asserts have run.
			System.GC.KeepAlive(deadHandler);
		}
	}
}
