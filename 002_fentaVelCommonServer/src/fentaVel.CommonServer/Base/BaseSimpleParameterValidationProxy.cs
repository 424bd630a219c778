/*
 * Base class for proxies that check arguments before a call reaches the wrapped service held by
 * BaseProxy. Each Ensure method tests one condition and returns without effect when it holds. On
 * failure it throws an ExporterException with a condition-specific error code and true as the
 * first argument. A derived proxy calls these checks one after another at the top of a method and
 * then forwards the call to ToProxy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using fentaVel.Common.Exceptions;

namespace fentaVel.CommonServer.Base
{
    [ExcludeFromCodeCoverage]
    public abstract class BaseSimpleParameterValidationProxy<TProxyInterface>
        : BaseProxy<TProxyInterface>
        where TProxyInterface : class
    {
        protected BaseSimpleParameterValidationProxy(TProxyInterface toProxy)
            : base(toProxy)
        {
        }

        #region Parameter check
        protected void EnsureNotDefault(Guid guid, string name)
        {
            // default(Guid) is Guid.Empty, so only that exact value fails; any other Guid passes.
            if (default(Guid).Equals(guid))
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExporterServiceParameterMustNotBeDefault, name);
            }
        }

        protected void EnsureNotNull(object obj, string name)
        {
            if (obj == null)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExporterServiceParameterMustNotBeNull, name);
            }
        }

        protected void EnsureNotNullOrWhitespace(string obj, string name)
        {
            if (string.IsNullOrWhiteSpace(obj))
            {
                // Only EnsureNotDefault and EnsureNotNull give the parameter name to the
                // exception; this check and the ones below pass the error code alone.
                throw new ExporterException(true, ExceptionErrorCodes.ExporterServiceParameterMustNotBeNullOrWhitespace);
            }
        }

        protected void EnsureHasElements<TParam>(List<TParam> list, string name)
        {
            // Null and empty lists both fail; a list that holds only null elements passes, because
            // only Count is checked.
            if (list == null || list.Count == 0)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExporterServiceParameterMustNotBeNullOrHaveElements);
            }
        }

        protected void EnsureGreatherThanOrEqual(int value, int toCompare, string name)
        {
            // Inclusive lower bound: value 5 with toCompare 5 passes, 4 fails; the long overload
            // applies the same rule.
            if (value < toCompare)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExporterServiceParameterMustBeGreaterThanOrEqual);
            }
        }

        protected void EnsureGreatherThanOrEqual(long value, long toCompare, string name)
        {
            if (value < toCompare)
            {
                throw new ExporterException(true, ExceptionErrorCodes.ExporterServiceParameterMustBeGreaterThanOrEqual);
            }
        }
        #endregion
    }
}
