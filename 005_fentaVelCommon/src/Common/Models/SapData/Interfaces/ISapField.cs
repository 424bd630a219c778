/*
 * Declares the editable form of a field description. It holds a name, description and type
 * strings, key, crypt and privacy flags, and integer index, length, offset, decimals and crypted
 * length and offset. The generic base interfaces pair it with ISapFieldSnapshot, its read-only
 * counterpart.
 */
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.SapConnection;
using System;

namespace fentaVel.Common.Models.SapData.Interfaces
{
    public interface ISapField : IEquatable<ISapField>, ISapDataObject, IContraVarianceConvertibleMutable<ISapFieldSnapshot>, IConvertibleMutable<ISapFieldSnapshot, ISapField>
    {
        ERfcFunctionType RfcFunctionType { get; set; }

        string Name { get; set; }

        string Description { get; set; }

        string SapIntType { get; set; }

        string SapDataType { get; set; }

        bool IsKeyField { get; set; }

        bool HasToBeCrypted { get; set; }

        bool IsExcludedByPrivacyProtection { get; set; }

        int Index { get; set; }

        int Length { get; set; }

        int Offset { get; set; }

        int Decimals { get; set; }

        int CryptedLength { get; set; }

        int CryptedOffset { get; set; }

        /// <summary>
        /// IsExportable, IsFilterable and HasDataType have no setter, so callers of this interface
        /// cannot assign them directly.
        /// </summary>
        bool IsExportable { get; }

        bool IsFilterable { get; }

        bool HasDataType { get; }
    }
}
