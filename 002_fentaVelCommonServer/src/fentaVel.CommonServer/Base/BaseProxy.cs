using System;
using System.Diagnostics.CodeAnalysis;

namespace fentaVel.CommonServer.Base
{
    [ExcludeFromCodeCoverage]
    public abstract class BaseProxy<TProxyInterface>
        where TProxyInterface : class
    {
        // injected interface here is the "normal" service
        protected BaseProxy(TProxyInterface toProxy)
        {
            if (toProxy == null)
            {
                throw new ArgumentException(nameof(toProxy));
            }

            ToProxy = toProxy;
        }

        // use this variable to access the underlying service within the proxy methods
        protected TProxyInterface ToProxy { get; }
    }
}
