using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Extensions
{
    public static class ConvertibleMutableExtension
    {
        public static List<TResult> AsImmutableList<TSource, TResult>(this IEnumerable<TSource> source) where TSource : IContraVarianceConvertibleMutable<TResult> where TResult : class
            => source.Select(x =>
            {
                x.ToImmutable(out TResult result);
                return result;
            }).ToList();

        public static TResult AsImmutable<TSource, TResult>(this TSource source) where TSource : IContraVarianceConvertibleMutable<TResult> where TResult : class
        {
            source.ToImmutable(out TResult result);
            return result;
        }
    }
}
