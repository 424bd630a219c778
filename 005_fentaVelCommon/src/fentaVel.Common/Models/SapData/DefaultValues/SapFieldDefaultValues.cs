/*
 * Compile-time defaults for a field's settings: standard function type, not a key field, no
 * encryption, not excluded, and zero decimals, encrypted length and offset.
 */
using fentaVel.Common.Models.SapConnection;

namespace fentaVel.Common.Models.SapData.DefaultValues
{
    public static class SapFieldDefaultValues
    {
        public const ERfcFunctionType RfcFunctionType = ERfcFunctionType.Standard;

        public const bool IsKeyField = false;
        public const bool HasToBeCrypted = false;
        public const bool IsExcludedByPrivacyProtection = false;

        public const int Decimals = 0;
        public const int CryptedLength = 0;
        public const int CryptedOffset = 0;
    }
}
