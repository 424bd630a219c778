using System;

namespace fentaVel.Common.Exceptions
{
    /// <summary>Describes an error code of <see cref="ExceptionErrorCodes"/>.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ExceptionErrorCodeAttribute : Attribute
    {
        /// <summary>Initializes a new instance of the <see cref="ExceptionErrorCodeAttribute"/> class.</summary>
        /// <param name="haveInnerExceptions">Whether exceptions with this code carry inner exceptions.</param>
        public ExceptionErrorCodeAttribute(bool haveInnerExceptions)
        {
            HaveInnerExceptions = haveInnerExceptions;
        }

        /// <summary>Gets a value indicating whether exceptions with this code carry inner exceptions.</summary>
        public bool HaveInnerExceptions { get; }
    }
}
