namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces
{
    /// <summary>
    /// Transition type containting information linking an sap connection to a SqlServerConnection and database
    /// </summary>
    public interface IMsSqlServerConnectionInfoOfSapConnection
        : IMsSqlManagementObject
    {
        /// <summary>
        /// Connection configuration of the sql server
        /// </summary>
        IMsSqlServerConnectionDataSnapshot SqlServerConnectionData { get; }

        /// <summary>
        /// Database to use
        /// </summary>
        string SqlServerDatabase { get; }
    }
}
