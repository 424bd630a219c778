/*
 * Carries error details through a WCF data contract: the exception message, the inner exception
 * and its message, the stack trace, a numeric error code and a list of object ids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fentaVel.Common.Wcf
{
    [DataContract]
    [Serializable]
    public sealed class ExporterFault
    {
        [DataMember] public string ExceptionMessage { get; set; }
        [DataMember] public string InnerException { get; set; }
        [DataMember] public string InnerExceptionMessage { get; set; }
        [DataMember] public string Stacktrace { get; set; }
        [DataMember] public int ErrorMessageCode { get; set; }
        [DataMember] public List<Guid> ErrorObjectIds { get; set; }
    }
}
