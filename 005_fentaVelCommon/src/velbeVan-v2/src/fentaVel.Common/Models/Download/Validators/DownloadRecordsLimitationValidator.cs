using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Download.Interfaces;

namespace fentaVel.Common.Models.Download.Validators
{
    public static class DownloadRecordsLimitationValidator
    {
        //---
        public static void Validate(IDownloadRecordsLimitation obj)
        {
            if (obj == null)
                throw new ArgumentException("obj");

            // if limit type is None the limit must be zero
            if (obj.LimitType == EDownloadRecordLimitType.NoLimit && obj.Limit != 0)
                throw new ExporterException(true, ExceptionErrorCodes.DownloadRecordsLimitationNoLimitMustHaveLimitZero, obj.ObjectId);

            // if limit type is Limited the limit must be at least 1
            if (obj.LimitType == EDownloadRecordLimitType.Limited && obj.Limit < 1)
                throw new ExporterException(true, ExceptionErrorCodes.DownloadRecordsLimitationLimitedMustHaveLimitGreaterZero, obj.ObjectId);
        }
    }
}
