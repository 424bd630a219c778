/*
 * Lets an immutable object produce its mutable counterpart through an out parameter.
 */
namespace fentaVel.Common.Models.Interfaces
{
    public interface IContraVarianceConvertibleImmutable<T> where T : class
    {
        void ToMutableObject(out T mutableObject);
    }
}
