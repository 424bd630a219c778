/*
 * Editable version record with the version and build held as strings, so no numeric ordering is
 * built in.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Version.Interfaces
{
    public interface IVersion : IEquatable<IVersion>, IVersionObject, IContraVarianceConvertibleMutable<IVersionSnapshot>, IConvertibleMutable<IVersionSnapshot, IVersion>
    {
        string Version { get; set; }

        string Build { get; set; }
    }
}
