using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;
using System;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Validators
{
    /// <summary>
    /// Validator class for sql Server connection info of Sap connection objects
    /// </summary>
    public static class MsSqlServerConnectionInfoOfSapConnectionValidator
    {
        /// <summary>
        /// Validates an <see cref="IMsSqlServerConnectionInfoOfSapConnection"/> object
        /// </summary>
        /// <param name="obj">Object to validate</param>
        public static void Validate(IMsSqlServerConnectionInfoOfSapConnection obj)
        {
            MsSqlManagementValidator.Validate(obj);

            if (obj.SqlServerConnectionData == null)
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.MsSqlServerConnectionInfoOfSapConnectionSqlServerConnectionDataIsNull,
                    obj.ObjectId);
            }

            if (obj.SqlServerDatabase == null)
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.MsSqlServerConnectionInfoOfSapConnectionSqlServerDatabaseIsNull,
                    obj.ObjectId);
            }
        }
    }
}
