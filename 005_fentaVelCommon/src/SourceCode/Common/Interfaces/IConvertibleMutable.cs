/*
 * Returns the immutable counterpart of a mutable type. The constraints mirror
 * IConvertibleImmutable, so both sides name the same pair of types. The immutable type is
 * covariant.
 */
namespace fentaVel.Common.Models.Interfaces
{
    public interface IConvertibleMutable<out TImmutableType, TMutableType> where TImmutableType : class, IConvertibleImmutable<TImmutableType, TMutableType>
                                                                           where TMutableType : class, IConvertibleMutable<TImmutableType, TMutableType>
    {
        TImmutableType ToImmutable();
    }
}
