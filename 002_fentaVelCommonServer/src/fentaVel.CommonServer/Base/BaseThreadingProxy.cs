using System.Diagnostics.CodeAnalysis;

namespace fentaVel.CommonServer.Base
{
    [ExcludeFromCodeCoverage]
    public abstract class BaseThreadingProxy<TProxyInterface>
        : BaseProxy<TProxyInterface>
        where TProxyInterface : class
    {
        protected BaseThreadingProxy(TProxyInterface toProxy)
            : base(toProxy)
        {
            ThreadingSyncObject = new object();
        }

        // object used for syncing (lock) the access to the underlying service
        protected object ThreadingSyncObject { get; }
    }
}
