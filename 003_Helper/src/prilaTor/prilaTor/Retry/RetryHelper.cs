using System;
using System.Threading;

namespace prilaTor.Retry
{
	/// <summary>Runs an action again when it fails.</summary>
	public static class RetryHelper
	{
		/// <summary>Runs <paramref name="action"/> up to <paramref name="attempts"/> times, waiting <paramref name="timeoutMs"/> milliseconds after each failure with <typeparamref name="TException"/>; the last failure is thrown.</summary>
		public static void Retry<TException>(Action action, int attempts, int timeoutMs) where TException : Exception
		{
			if (action == null)
			{
				throw new ArgumentException(nameof(action));
			}

			for (var attempt = 1; ; attempt++)
			{
				try
				{
					action();
					return;
				}
				catch (TException)
				{
					if (attempt >= attempts)
					{
						throw;
					}

					Thread.Sleep(timeoutMs);
				}
			}
		}
	}
}
