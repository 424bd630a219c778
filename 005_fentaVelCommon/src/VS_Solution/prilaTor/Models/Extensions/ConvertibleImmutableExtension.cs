/*
 * Extension methods that turn immutable model objects, one at a time or as sequences, into their
 * mutable counterparts. The contravariant-interface overloads get the result from
 * ToMutableObject's out parameter. The IConvertibleImmutable overloads take ToMutableObject's
 * return value directly. List overloads convert eagerly through ToList, so each element is
 * converted once at call time, and an empty source gives an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Extensions
{
    public static class ConvertibleImmutableExtension
    {
        /// <summary>
        /// This does the same work as the interface-typed overload below, but it is typed on the
        /// concrete source. A value-type source is therefore called through the generic constraint
        /// instead of being boxed to the interface.
        /// </summary>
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

        public static IList<TResult> AsMutableList<TResult>(this IEnumerable<IContraVarianceConvertibleImmutable<TResult>> source) where TResult : class
            => source.Select(x =>
            {
                x.ToMutableObject(out TResult result);
                return result;
            }).ToList();

        /// <summary>
        /// Priority 1 makes overload resolution prefer this overload over the unmarked ones when a
        /// source fits both, so the direct-return ToMutableObject is used.
        /// </summary>
        [OverloadResolutionPriority(1)]
        public static IList<TMutable> AsMutableList<TImmutable, TMutable>(this IEnumerable<IConvertibleImmutable<TImmutable, TMutable>> source)
            where TImmutable : class, IConvertibleImmutable<TImmutable, TMutable> where TMutable : class, IConvertibleMutable<TImmutable, TMutable>
            => source.Select(x => x.ToMutableObject()).ToList();

        public static TResult AsMutable<TResult>(this IContraVarianceConvertibleImmutable<TResult> source) where TResult : class
        {
            source.ToMutableObject(out TResult result);
            return result;
        }

        [OverloadResolutionPriority(1)]
        public static TMutable AsMutable<TImmutable, TMutable>(this IConvertibleImmutable<TImmutable, TMutable> source)
            where TImmutable : class, IConvertibleImmutable<TImmutable, TMutable> where TMutable : class, IConvertibleMutable<TImmutable, TMutable>
            => source.ToMutableObject();
    }
}
