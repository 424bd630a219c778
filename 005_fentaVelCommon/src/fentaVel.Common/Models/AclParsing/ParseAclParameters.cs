/*
 * Carries the raw bytes of an Acl file to be parsed; ToString reports only the byte count, not the
 * content.
 */
namespace fentaVel.Common.Models.AclParsing {
    public sealed class ParseAclParameters {
        public ParseAclParameters(byte[] file) {
            File = file;
        }

        public byte[] File { get; }

        public override string ToString() {
            return "ParseAclParameters[" +
                   $"{nameof(File)}={File.Length}" +
                   "]";
        }
    }
}
