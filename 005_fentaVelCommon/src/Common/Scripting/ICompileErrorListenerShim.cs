/*
 * Exposes a single read-only flag, HasCompileError.
 */
namespace fentaVel.Common.Scripting
{
    public interface ICompileErrorListenerShim
    {
        bool HasCompileError { get; }
    }
}
