using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces
{
    /// <summary>
    /// Interface for any mssql management related object
    /// </summary>
    public interface IMsSqlManagementObject :
        IValidatableObject
    { }

    /// <summary>
    /// Interface for any immutable mssql management related object
    /// </summary>
    public interface IMsSqlManagementObjectSnapshot :
        IImmutableObject
    { }
}
