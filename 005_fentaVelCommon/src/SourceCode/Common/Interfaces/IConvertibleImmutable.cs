/*
 * Returns the mutable counterpart of an immutable type. Both type parameters must implement the
 * paired convertible interfaces with the same arguments, so snapshot and mutable types are
 * declared in matched pairs. The mutable type is covariant.
 */
namespace fentaVel.Common.Models.Interfaces
{
    public interface IConvertibleImmutable<TImmutableType, out TMutableType> where TImmutableType : class, IConvertibleImmutable<TImmutableType, TMutableType>
                                                                             where TMutableType : class, IConvertibleMutable<TImmutableType, TMutableType>
    {
        TMutableType ToMutableObject();
    }
}
