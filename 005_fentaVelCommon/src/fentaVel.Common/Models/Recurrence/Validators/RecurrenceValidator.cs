/*
 * Validates a top-level recurrence. Validate first checks that RunTime and TerminationDate are
 * usable together, then requires a non-null RecurrenceType and delegates to its Validate, which
 * leads on to the type and settings validators. The public date helpers check a start date, an end
 * date and their order separately, and Validate does not call them.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;
using System;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceValidator
    {
        public static void Validate(IRecurrence obj)
        {
            ValidateRunTimeAndTerminationDate(obj.ObjectId, obj.RunTime, obj.TerminationDate);

            if (obj.RecurrenceType == null)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceRecurrenceTypeMustNotBenull, obj.ObjectId);
            }

            obj.RecurrenceType.Validate();
        }

        public static void ValidateStartDateNotDefault(Guid objectId, DateTime startDate)
        {
            // default(DateTime) equals DateTime.MinValue, the value an unassigned DateTime holds,
            // so equality means no date was supplied.
            DateTime DEFAULT_DEFAULT = default(DateTime);

            if (DEFAULT_DEFAULT.Equals(startDate))
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceStartDateMustNotBeDefault, objectId);
            }
        }

        public static void ValidateEndDateNotDefault(Guid objectId, DateTime endDate)
        {
            DateTime DEFAULT_DEFAULT = default(DateTime);

            if (DEFAULT_DEFAULT.Equals(endDate))
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceEndDateMustNotBeDefault, objectId);
            }
        }

        public static void ValidateStartDateBeforeEndDate(Guid objectId, DateTime startDate, DateTime endDate)
        {
            // Equal dates are rejected too, because the end must be strictly later than the start.
            if (endDate <= startDate)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceStartDateMustBeBeforeEndDate, objectId);
            }
        }

        private static void ValidateRunTimeAndTerminationDate(Guid objectId, DateTime? runTime, DateTime? terminationDate)
        {
            // At least one of the two must be set, and either one alone is accepted.
            if (runTime == null && terminationDate == null)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceRuntimeAndTermindationDateMustNotBeNull, objectId);
            }

            // The order is compared only when both are present. Equal values pass, because only a
            // termination date strictly earlier than the run time is rejected.
            if (runTime != null && terminationDate != null && terminationDate < runTime)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceTerminationDateMustNotBeSmallerThanRuntime, objectId);
            }
        }
    }
}
