/*
 * Reasons an ACL parse can fail. The data-parser codes cover missing or unparsable table
 * definitions and exclusion tokens. Separate codes cover a general parsing error and an exception.
 */
namespace fentaVel.Common.Models.AclParsing
{
    public enum EParseAclFailureReason
    {
        /// <summary>
        /// Zero, so an unset value of this enum reads as None.
        /// </summary>
        None = 0,
        DataParserAclParserTableDefinitionsNotPresent = 1,
        DataParserAclParserExcludeStartWithNotPresent = 2,
        DataParserAclParserExcludeWithNotPresent = 3,
        DataParserParseAclTableDefinitionsParsingError = 4,
        DataParserParseAclExcludeStartWithTokensParsingError = 5,
        DataParserParseAclExcludeTokensParsingError = 6,
        DataParserException = 7,
        ParsingError = 8,
        Exception = 9,
    }
}
