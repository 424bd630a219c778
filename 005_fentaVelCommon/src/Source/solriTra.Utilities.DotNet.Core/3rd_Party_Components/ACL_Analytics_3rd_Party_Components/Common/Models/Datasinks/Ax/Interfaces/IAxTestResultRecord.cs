/*
 * Outcome of testing one AX item: which item was tested, whether it succeeded, an optional
 * exception error code and a message.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Interfaces
{
    public interface IAxTestResultRecord : IEquatable<IAxTestResultRecord>,
                                           IAxObject,
                                           IConvertibleMutable<IAxTestResultRecordSnapshot, IAxTestResultRecord>
    {
        EAxTestItem TestItem { get; set; }
        bool Success { get; set; }
        /// <summary>
        /// Nullable, so a record may carry no error code at all.
        /// </summary>
        ExceptionErrorCodes? ExceptionErrorCode { get; set; }
        string ErrorMessage { get; set; }
    }
}
