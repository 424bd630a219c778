/*
 * Declares the read-only counterpart of ISapField, with the same values exposed through getters
 * only. It adds a package-management data type and a .NET Type, plus helpers that return snapshots
 * or a position object.
 */
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.SapConnection;
using System;

namespace fentaVel.Common.Models.SapData.Interfaces
{
    public interface ISapFieldSnapshot : IEquatable<ISapFieldSnapshot>, ISapDataObjectSnapshot, IContraVarianceConvertibleImmutable<ISapField>, IConvertibleImmutable<ISapFieldSnapshot, ISapField>
    {
        ERfcFunctionType RfcFunctionType { get; }

        string Name { get; }

        string Description { get; }

        string SapIntType { get; }

        string SapDataType { get; }

        bool IsKeyField { get; }

        bool HasToBeCrypted { get; }

        bool IsExcludedByPrivacyProtection { get; }

        int Index { get; }

        int Length { get; }

        int Offset { get; }

        int Decimals { get; }

        int CryptedLength { get; }

        int CryptedOffset { get; }

        bool IsExportable { get; }

        bool IsFilterable { get; }

        EFieldDataType PackageManagementDataType { get; }

        Type DotNetType { get; }

        ISapFieldSnapshot Copy();

        /// <summary>
        /// Returns a snapshot rather than modifying this one, because the snapshot interface has no
        /// setters.
        /// </summary>
        ISapFieldSnapshot CopyAsNotKeyField();

        /// <summary>
        /// Omitting the argument is the same as passing false.
        /// </summary>
        ISapFieldPosition GetSapFieldPosition(bool pseudonymisation = false);
    }
}
