/*
 * Drives each parameter guard of the validation proxy base class through one method that checks
 * five parameters in turn. Each bad value must be refused with an expected ExporterException that
 * carries its own code.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Exceptions;
using fentaVel.CommonServer.Base;
using Xunit;

namespace fentaVel.Tests.CommonServer
{
    public sealed class ParameterValidationProxyTests
    {
        private sealed class Proxy : BaseSimpleParameterValidationProxy<object>
        {
            public Proxy() : base(new object())
            {
            }

            public void Check(Guid id, object obj, string text, List<int> list, long value)
            {
                EnsureNotDefault(id, nameof(id));
                EnsureNotNull(obj, nameof(obj));
                EnsureNotNullOrWhitespace(text, nameof(text));
                EnsureHasElements(list, nameof(list));
                EnsureGreatherThanOrEqual(value, 1L, nameof(value));
            }
        }

        /// <summary>
        /// Returns the code of the refusal and fails the test unless the exception is marked
        /// expected, so every case below also checks IsExpected.
        /// </summary>
        private static ExceptionErrorCodes Refusal(Action action)
        {
            var ex = Assert.Throws<ExporterException>(action);
            Assert.True(ex.IsExpected);
            return ex.ErrorCode;
        }

        [Fact]
        public void Guards_RefuseBadParametersWithTheirCodes()
        {
            var proxy = new Proxy();
            var id = Guid.NewGuid();
            var list = new List<int> { 1 };

            // With all five values valid there is no exception; each call after this one breaks
            // exactly one parameter, so the refusal comes from that guard alone.
            proxy.Check(id, "o", "t", list, 1);
            Assert.Equal(ExceptionErrorCodes.ExporterServiceParameterMustNotBeDefault, Refusal(() => proxy.Check(Guid.Empty, "o", "t", list, 1)));
            Assert.Equal(ExceptionErrorCodes.ExporterServiceParameterMustNotBeNull, Refusal(() => proxy.Check(id, null, "t", list, 1)));
            // A single space counts as whitespace and is refused.
            Assert.Equal(ExceptionErrorCodes.ExporterServiceParameterMustNotBeNullOrWhitespace, Refusal(() => proxy.Check(id, "o", " ", list, 1)));
            Assert.Equal(ExceptionErrorCodes.ExporterServiceParameterMustNotBeNullOrHaveElements, Refusal(() => proxy.Check(id, "o", "t", new List<int>(), 1)));
            // 0 is below the lower bound 1L, while 1 passed above, so the bound itself is allowed.
            Assert.Equal(ExceptionErrorCodes.ExporterServiceParameterMustBeGreaterThanOrEqual, Refusal(() => proxy.Check(id, "o", "t", list, 0)));
        }
    }
}
