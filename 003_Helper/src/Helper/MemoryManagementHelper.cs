using System;

namespace prilaTor.Helper
{
	/// <summary>Releases resources.</summary>
	public static class MemoryManagementHelper
	{
		/// <summary>Disposes <paramref name="disposable"/> and swallows any error; returns null to clear the caller's reference.</summary>
		public static T DisposeSilent<T>(T disposable) where T : class, IDisposable
		{
			try
			{
				disposable?.Dispose();
			}
			catch (Exception)
			{
				// silent by intent
			}

			return null;
		}
	}
}
