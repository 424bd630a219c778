/*
 * Picks an occurrence within a month, numbered from First at 0 to Last at 4. Members serialize by
 * their own names, so the XML value of Forth carries that exact spelling.
 */
using System;

namespace fentaVel.Common.Dtos.Recurrence
{
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum EDayInMonthFluentRepeatDto
    {
        [EnumMember]
        First = 0,

        [EnumMember]
        Second = 1,

        [EnumMember]
        Third = 2,

        [EnumMember]
        Forth = 3,

        [EnumMember]
        Last = 4,
    }
}
