/*
 * Lets a mutable object produce its immutable counterpart through an out parameter.
 */
namespace fentaVel.Common.Models.Interfaces
{
    public interface IContraVarianceConvertibleMutable<T> where T : class
    {
        void ToImmutable(out T immutable);
    }
}
