/*
 * A string-trimming choice for export settings. It is data-contract serializable and carries a
 * Description text for each member.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace fentaVel.Common.Models.ExportSettings.DataStructure
{
    [Serializable]
    [DataContract(Namespace = "http://obnevex.com")]
    public enum EStringTrimPolicy
    {
        [EnumMember, Description("Trim start")]
        TrimStart,
        [EnumMember, Description("Trim end")]
        TrimEnd,
        [EnumMember, Description("Trim start and end")]
        TrimBoth,
        /// <summary>
        /// None comes last, so its underlying value is 3, not 0, and default(EStringTrimPolicy) is
        /// TrimStart.
        /// </summary>
        [EnumMember, Description("None")]
        None

    }
}
