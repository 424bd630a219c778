using System;
using System.Collections;
using System.Linq;

namespace fentaVel.Common.Exceptions
{
    /// <summary>The exception of the exporter, identified by its <see cref="ExceptionErrorCodes"/>.</summary>
    [Serializable]
    public sealed class ExporterException : Exception
    {
        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="ExporterException"/> class.</summary>
        /// <param name="instantErrorMessage">Whether the error is an expected one (e.g. a validation error).</param>
        /// <param name="errorCode">The error code.</param>
        public ExporterException(bool instantErrorMessage, ExceptionErrorCodes errorCode)
            : this(instantErrorMessage, errorCode, null, null)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="ExporterException"/> class.</summary>
        /// <param name="instantErrorMessage">Whether the error is an expected one (e.g. a validation error).</param>
        /// <param name="errorCode">The error code.</param>
        /// <param name="objectId">The data the error is about (an id, ids or a value).</param>
        public ExporterException(bool instantErrorMessage, ExceptionErrorCodes errorCode, object objectId)
            : this(instantErrorMessage, errorCode, objectId, null)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="ExporterException"/> class.</summary>
        /// <param name="instantErrorMessage">Whether the error is an expected one (e.g. a validation error).</param>
        /// <param name="errorCode">The error code.</param>
        /// <param name="additionalData">The data the error is about (an id, ids or a value).</param>
        /// <param name="innerException">The exception that caused this one.</param>
        public ExporterException(bool instantErrorMessage, ExceptionErrorCodes errorCode, object additionalData, Exception innerException)
            : base(CreateMessage(errorCode, additionalData), innerException)
        {
            IsExpected = instantErrorMessage;
            ErrorCode = errorCode;
            AdditionalData = additionalData;
        }

        /// <summary>Initializes a new instance of the <see cref="ExporterException"/> class.</summary>
        /// <param name="instantErrorMessage">Whether the error is an expected one (e.g. a validation error).</param>
        /// <param name="errorCode">The error code.</param>
        /// <param name="parameter1">The first message parameter.</param>
        /// <param name="parameter2">The second message parameter.</param>
        /// <param name="parameter3">The third message parameter.</param>
        public ExporterException(bool instantErrorMessage, ExceptionErrorCodes errorCode, string parameter1, string parameter2, string parameter3)
            : this(instantErrorMessage, errorCode, new[] { parameter1, parameter2, parameter3 }.Where(p => p != null).ToArray(), null)
        {
        }

        #endregion

        #region Properties

        /// <summary>Gets a value indicating whether the error is an expected one.</summary>
        public bool IsExpected { get; }

        /// <summary>Gets the error code.</summary>
        public ExceptionErrorCodes ErrorCode { get; }

        /// <summary>Gets the data the error is about.</summary>
        public object AdditionalData { get; }

        #endregion

        #region Helper

        private static string CreateMessage(ExceptionErrorCodes errorCode, object additionalData)
        {
            var message = $"{errorCode} ({(int)errorCode})";

            if (additionalData is string text)
            {
                return $"{message}: {text}";
            }

            if (additionalData is IEnumerable values)
            {
                var items = values.Cast<object>().ToArray();
                return items.Length == 0 ? message : $"{message}: {string.Join(", ", items)}";
            }

            return additionalData == null ? message : $"{message}: {additionalData}";
        }

        #endregion
    }
}
