/*
 * Extension form of EnumerableHelper.MaxIndex for sequences whose elements compare with each
 * other.
 */
using System.Collections.Generic;

namespace prilaTor.Extensions
{
  public static class EnumerableExtensions
  {
    public static int MaxIndex<T>(this IEnumerable<T> sequence) where T : System.IComparable<T>
    {
      return Helper.EnumerableHelper.MaxIndex(sequence);
    }
  }
}
