/*
 * Data-contract enum of reasons an ACL parse fails, from None (0) to Exception (9). The numbers
 * are set explicitly, so each reason keeps its integer value if members are reordered. The data
 * contract serializer writes the member name, so renaming a member changes what is sent.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.AclParsing
{
    /// <summary>
    ///     see <see cref="fentaVel.Common.Models.AclParsing.EParseAclFailureReason"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum EParseAclFailureReasonDto
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        DataParserAclParserTableDefinitionsNotPresent = 1,

        [EnumMember]
        DataParserAclParserExcludeStartWithNotPresent = 2,

        [EnumMember]
        DataParserAclParserExcludeWithNotPresent = 3,

        [EnumMember]
        DataParserParseAclTableDefinitionsParsingError = 4,

        [EnumMember]
        DataParserParseAclExcludeStartWithTokensParsingError = 5,

        [EnumMember]
        DataParserParseAclExcludeTokensParsingError = 6,

        [EnumMember]
        DataParserException = 7,

        [EnumMember]
        ParsingError = 8,

        [EnumMember]
        Exception = 9
    }
}
