using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;
using System;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Validators
{
    /// <summary>
    /// Validator class for mapping mssql databases to sap connections
    /// </summary>
    public static class MsSqlDatabaseToSapConnectionMappingValidator
    {
        /// <summary>
        /// Validates an <see cref="IMsSqlDatabaseToSapConnectionMapping" /> object
        /// </summary>
        /// <param name="obj">Object to validate</param>
        public static void Validate(IMsSqlDatabaseToSapConnectionMapping obj)
        {
            MsSqlManagementValidator.Validate(obj);

            ValidateMsSqlServerId(obj.ObjectId, obj.MsSqlServerId);
            ValidateSapConnectionId(obj.ObjectId, obj.SapConnectionId);
            ValidateDatabase(obj.ObjectId, obj.Database);
        }

        /// <summary>
        /// Validator function for the ms sql server id
        /// </summary>
        /// <param name="objectId">Id of the object, used for error reporting</param>
        /// <param name="mssqlServerId">Id of mssql server to validate</param>
        public static void ValidateMsSqlServerId(Guid objectId, Guid mssqlServerId)
        {
            if (default(Guid).Equals(mssqlServerId))
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.MsSqlDatabaseToSapConnectionMappingMsSqlServerIdDefault,
                    objectId);
            }
        }

        /// <summary>
        /// Validator function for the sap connection id
        /// </summary>
        /// <param name="objectId">Id of the object, used for error reporting</param>
        /// <param name="sapConnectionId">Id of sap connection object to validate</param>
        public static void ValidateSapConnectionId(Guid objectId, Guid sapConnectionId)
        {
            if (default(Guid).Equals(sapConnectionId))
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.MsSqlDatabaseToSapConnectionMappingSapConnectionIdDefault,
                    objectId);
            }
        }

        /// <summary>
        /// Validator function for the mssql database name
        /// </summary>
        /// <param name="objectId">Id of the object, used for error reporting</param>
        /// <param name="database">Database to validate</param>
        public static void ValidateDatabase(Guid objectId, string database)
        {
            if (string.IsNullOrWhiteSpace(database))
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.MsSqlDatabaseToSapConnectionMappingDatabaseNullOrWhiteSpace,
                    objectId);
            }
        }
    }
}
