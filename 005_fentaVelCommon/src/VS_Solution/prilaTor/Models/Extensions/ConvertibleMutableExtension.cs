/*
 * Extension methods that turn mutable model objects, one at a time or as sequences, into immutable
 * ones. The contravariant overloads read the result from ToImmutable's out parameter. The
 * IConvertibleMutable overloads use ToImmutable's return value. List overloads return a concrete
 * List built eagerly with ToList, so each element is converted once at call time and an empty
 * source yields an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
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

        /// <summary>
        /// This does the same conversion as AsImmutable&lt;TResult&gt; below, but it is typed on
        /// the concrete source, so a value-type source is called through the constraint instead of
        /// being boxed to the interface.
        /// </summary>
        public static TResult AsImmutable<TSource, TResult>(this TSource source) where TSource : IContraVarianceConvertibleMutable<TResult> where TResult : class
        {
            source.ToImmutable(out TResult result);
            return result;
        }

        public static List<TResult> AsImmutableList<TResult>(this IEnumerable<IContraVarianceConvertibleMutable<TResult>> source) where TResult : class
            => source.Select(x =>
            {
                x.ToImmutable(out TResult result);
                return result;
            }).ToList();

        [OverloadResolutionPriority(1)]
        public static List<TImmutable> AsImmutableList<TImmutable, TMutable>(this IEnumerable<IConvertibleMutable<TImmutable, TMutable>> source)
            where TImmutable : class, IConvertibleImmutable<TImmutable, TMutable> where TMutable : class, IConvertibleMutable<TImmutable, TMutable>
            => source.Select(x => x.ToImmutable()).ToList();

        public static TResult AsImmutable<TResult>(this IContraVarianceConvertibleMutable<TResult> source) where TResult : class
        {
            source.ToImmutable(out TResult result);
            return result;
        }

        /// <summary>
        /// Marked priority 1 so that, where both this overload and an out-parameter overload apply,
        /// overload resolution picks this direct ToImmutable call.
        /// </summary>
        [OverloadResolutionPriority(1)]
        public static TImmutable AsImmutable<TImmutable, TMutable>(this IConvertibleMutable<TImmutable, TMutable> source)
            where TImmutable : class, IConvertibleImmutable<TImmutable, TMutable> where TMutable : class, IConvertibleMutable<TImmutable, TMutable>
            => source.ToImmutable();
    }
}
