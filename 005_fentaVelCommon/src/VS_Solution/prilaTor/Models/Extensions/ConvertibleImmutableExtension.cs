using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Extensions
{
    public static class ConvertibleImmutableExtension
    {
        public static IList<TResult> AsMutableList<TSource, TResult>(this IEnumerable<TSource> source) where TSource : IContraVarianceConvertibleImmutable<TResult> where TResult : class
            => source.Select(x =>
            {
                x.ToMutableObject(out TResult result);
                return result;
            }).ToList();

        public static TResult AsMutable<TSource, TResult>(this TSource source) where TSource : IContraVarianceConvertibleImmutable<TResult> where TResult : class
        {
            source.ToMutableObject(out TResult result);
            return result;
        }
    }
}
