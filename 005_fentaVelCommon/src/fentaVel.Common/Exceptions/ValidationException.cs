using System;

namespace fentaVel.Common.Exceptions
{
    /// <summary>The exception of a failed check of a value (see <c>fentaVel.Common.Helpers.ValidationHelper</c>).</summary>
    [Serializable]
    public sealed class ValidationException : Exception
    {
        /// <summary>Initializes a new instance of the <see cref="ValidationException"/> class.</summary>
        /// <param name="message">What the check refused.</param>
        public ValidationException(string message)
            : base(message)
        {
        }
    }
}
