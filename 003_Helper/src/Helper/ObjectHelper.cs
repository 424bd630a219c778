/*
 * Small generic helpers: inequality by the static Object.Equals, and wrapping one object, null
 * included, in a one-item list or a lazy sequence.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace prilaTor.Helper
{
	public static class ObjectHelper
	{
		public static bool AreDifferent<T>(T curObject, T newObject) where T : class
		{
			// Two nulls count as equal; otherwise the current object's Equals decides.
			return !Equals(curObject, newObject);
		}

		public static List<TResult> AsList<TResult>(TResult curObject)
		{
			return new List<TResult> { curObject };
		}

		public static IEnumerable<TResult> AsEnumerable<TResult>(TResult curObject)
		{
			yield return curObject;
		}
	}
}
