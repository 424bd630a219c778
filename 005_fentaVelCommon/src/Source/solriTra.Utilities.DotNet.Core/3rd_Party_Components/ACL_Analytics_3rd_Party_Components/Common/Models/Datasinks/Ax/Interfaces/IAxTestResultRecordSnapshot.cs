/*
 * Read-only form of an AX test result record, with the same four members as IAxTestResultRecord
 * and getters only.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Interfaces
{
    public interface IAxTestResultRecordSnapshot : IEquatable<IAxTestResultRecordSnapshot>,
                                                   IAxObjectSnapshot,
                                                   IConvertibleImmutable<IAxTestResultRecordSnapshot, IAxTestResultRecord>
    {
        /// <summary>
        /// AxTestResultRecordDefaultValues starts this at None, with Success false.
        /// </summary>
        EAxTestItem TestItem { get; }
        bool Success { get; }
        ExceptionErrorCodes? ExceptionErrorCode { get; }
        string ErrorMessage { get; }
    }
}
