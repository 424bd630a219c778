using System;
using fentaVel.Common.Models.SapData;
using fentaVel.Common.Models.SapData.Interfaces;
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Exceptions;
using fentaVel.SapConnection.Model;
using ERPConnect;

namespace fentaVel.SapConnection.Converter
{
    /// <summary>
    /// Converts sap tables.
    /// </summary>
    public sealed class SapTableConverter : ISapTableConverter
    {
        #region Constructors

        /// <summary>
        /// Creates an instance of the converter.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="extendedSapConnectionInfo">The extended sap connection info.</param>
        public SapTableConverter(ILoggerFacade logger, ExtendedSapConnectionInfo extendedSapConnectionInfo)
        {
            Logger = logger ?? throw new ArgumentException("logger");
            ExtendedSapConnectionInfo = extendedSapConnectionInfo ?? throw new ArgumentException("extendedSapConnectionInfo");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the <see cref="ILoggerFacade"/>.
        /// </summary>
        private ILoggerFacade Logger { get; }

        /// <summary>
        /// Gets the <see cref="ExtendedSapConnectionInfo"/>.
        /// </summary>
        private ExtendedSapConnectionInfo ExtendedSapConnectionInfo { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Converts given parameters.
        /// </summary>
        /// <param name="tablInf">The sap parameters.</param>
        /// <param name="tablename">The name of the sap table.</param>
        /// <param name="tablFields">The sap fields.</param>
        /// <returns>
        /// An immutable representation of a sap table.
        /// </returns>
        public ISapTableSnapshot Convert(RFCParameter tablInf, string tablename, RFCTable tablFields)
        {
            if (tablInf == null)
                throw new ArgumentException("tablInf");
            if (string.IsNullOrWhiteSpace(tablename))
                throw new ArgumentException("tablename");
            if (tablFields == null)
                throw new ArgumentException("tablFields");

            RFCStructure tablInfStructure = tablInf.ToStructure();
            var tableClass = tablInfStructure["TABLCLASS"].ToString();

            if ("APPEND".Equals(tableClass))
            {
                throw new SapAppendStructureNotExportableException(tablename);
            }

            if ("INTTAB".Equals(tableClass))
            {
                throw new SapDataStructureNotExportableException(tablename);
            }

            var description = tablInfStructure["SHORTTEXT"].ToString();
            if (string.IsNullOrWhiteSpace(description))
                description = tablename + " - no localized description available";

            ISapTable newTable = SapDataFactory.Table();
            newTable.Name = tablename;
            newTable.Description = description;

            ISapFieldsConverter fieldsConverter = SapFieldsConverterFactory.Create(Logger, ExtendedSapConnectionInfo);
            newTable.Add(fieldsConverter.Convert(tablename, tablFields));

            return newTable.ToImmutable();
        }
        #endregion
    }
}
