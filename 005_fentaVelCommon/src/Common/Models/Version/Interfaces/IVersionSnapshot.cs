/*
 * Read-only version record with the same two strings, convertible back to IVersion through its
 * generic bases.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Version.Interfaces
{
    public interface IVersionSnapshot : IEquatable<IVersionSnapshot>, IVersionObjectSnapshot, IContraVarianceConvertibleImmutable<IVersion>, IConvertibleImmutable<IVersionSnapshot, IVersion>
    {
        string Version { get; }

        string Build { get; }
    }
}
