/*
 * Turns the rows of an RFC field description table into ISapField objects. Each row first goes
 * through MapFieldLengthAndDataType, which sets the internal type, the data type and a length that
 * may be adjusted. Rows whose field then has no data type are skipped and take up no offset or
 * index. Kept fields are laid out back to back: Offset is the running sum of plain lengths, and
 * CryptedOffset is the running sum of the crypted lengths given by the encryption details
 * provider. ERPException from reading the table is logged and rethrown as the converted SAP
 * exception.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.SapConnection;
using fentaVel.Common.Models.SapData;
using fentaVel.Common.Models.SapData.Interfaces;
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Encryption;
using fentaVel.SapConnection.Extensions;
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;
using ERPConnect;

namespace fentaVel.SapConnection.Converter
{
    /// <summary>
    /// Converts SAP fields classic.
    /// </summary>
    public sealed class SapFieldsConverterClassic : ISapFieldsConverter
    {
        #region Constructors

        /// <summary>
        /// Creates an instance of the converter.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="extendedSapConnectionInfo">The extended sap connection info.</param>
        public SapFieldsConverterClassic(ILoggerFacade logger, ExtendedSapConnectionInfo extendedSapConnectionInfo)
        {
            // A null logger or connection info throws ArgumentException, so the methods below
            // never check them again.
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
        /// <param name="tablename">The name of the Table.</param>
        /// <param name="tablFields">The tablefields.</param>
        /// <returns>
        /// An immutable representation of a sap table field.
        /// </returns>
        public IList<ISapField> Convert(string tablename, RFCTable tablFields)
        {
            // A blank table name or a null table throws before any state is created.
            if (string.IsNullOrWhiteSpace(tablename))
                throw new ArgumentException("tablename");
            if (tablFields == null)
                throw new ArgumentException("tablFields");

            // Running byte position of the next kept field in the plain record.
            var offset = 0;
            // Running position of the next kept field in the encrypted record, which can differ
            // from the plain one when the crypted length differs from the plain length.
            var offsetCrypted = 0;
            // Counts only kept fields, so indices stay gapless when rows are skipped.
            var index = 0;

            // The provider is created once per table and is asked about each field below by name
            // and length.
            var sapFieldEncryptionDetailsProvider = SapFieldEncryptionDetailsProviderFactory.Create(ExtendedSapConnectionInfo, tablename);

            var sapFields = new List<ISapField>();
            // Every field of this table gets the same function type, converted once from the
            // connection info.
            var functionType = ExtendedSapConnectionInfo.SapConnectionInfo.RfcFunctionType.Convert();
            try
            {
                for (var i = 0; i < tablFields.RowCount; i++)
                {
                    ISapField newField = SapDataFactory.Field();
                    newField.RfcFunctionType = functionType;
                    MapFieldLengthAndDataType(newField, tablFields, i);
                    // Rows for which HasDataType is false are dropped and leave offset,
                    // offsetCrypted and index unchanged.
                    if (newField.HasDataType)
                    {
                        newField.Name = (string) tablFields[i, "FIELDNAME"];
                        var ddtext = (string) tablFields.Rows[i, "DDTEXT"];
                        // An empty DDTEXT falls back to the field name as the description.
                        newField.Description = ddtext.Length < 1 ? newField.Name : ddtext;
                        // DECIMALS is turned into a string before it is parsed, so a numeric or
                        // text cell both end up as an int.
                        newField.Decimals = System.Convert.ToInt32(System.Convert.ToString(tablFields.Rows[i, "DECIMALS"]));
                        // KEYFLAG is upper-cased before it is compared, so both "x" and "X" mark a
                        // key field.
                        newField.IsKeyField = ((string) tablFields.Rows[i, "KEYFLAG"]).ToUpper().Equals("X");

                        // Example: kept fields of length 10 and 4 get offsets 0 and 10, and the
                        // next field would start at 14.
                        newField.Offset = offset;
                        offset += newField.Length;

                        // Uses the length after MapFieldLengthAndDataType has adjusted it, for
                        // example after P types have gained 2.
                        SapFieldEncryptionDetails encryptionDetails = sapFieldEncryptionDetailsProvider.GetDetailsForField(newField.Name, newField.Length);
                        newField.HasToBeCrypted = encryptionDetails.HasToBeCrypted;
                        // A field the details mark as not exportable is flagged as excluded but
                        // still keeps its place in both layouts.
                        newField.IsExcludedByPrivacyProtection = !encryptionDetails.IsExportable;
                        // Example: with crypted lengths 24 and 4, two kept fields get crypted
                        // offsets 0 and 24 while their plain offsets may be 0 and 10.
                        newField.CryptedOffset = offsetCrypted;
                        newField.CryptedLength = encryptionDetails.CryptedLength;
                        offsetCrypted += newField.CryptedLength;

                        newField.Index = index++;
                        sapFields.Add(newField);
                    }
                }

                // The list follows the row order of the RFC table, minus the skipped rows.
                return sapFields;
            }
            catch (ERPException ex)
            {
                // Only ERPException is converted here; other exceptions, such as a FormatException
                // from DECIMALS, pass through unchanged.
                Logger.Error($"{nameof(SapFieldsConverterClassic)}#{nameof(Convert)}: {ex.Message}", ex);
                throw ErpExceptionToSapExceptionConverter.Convert(ex);
            }
        }

        /// <summary>
        /// Maps the field length and data type.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="rfcTable">The RFC table.</param>
        /// <param name="row">The current row index.</param>
        private void MapFieldLengthAndDataType(ISapField field, RFCTable rfcTable, int row)
        {
            if (field == null)
                throw new ArgumentException("field");
            if (rfcTable == null)
                throw new ArgumentException("rfcTable");

            try
            {
                // The internal type and the data type are read first because the length rules
                // below depend on them.
                field.SapIntType = (string) rfcTable.Rows[row, "INTTYPE"];
                field.SapDataType = (string) rfcTable.Rows[row, "DATATYPE"];

                // LENGTH is the default; the branches below may override it.
                field.Length = System.Convert.ToInt32(rfcTable.Rows[row, "LENGTH"]);

                if ("P".Equals(field.SapIntType))
                {
                    // P types get 2 added to their length, so a LENGTH of 8 becomes 10, and this
                    // larger value feeds the offsets in Convert.
                    field.Length += 2;
                }
                else if ("X".Equals(field.SapIntType))
                {
                    if (!"RAW".Equals(field.SapDataType))
                    {
                        field.SapIntType = "I";
                    }
                    else if ("RAW".Equals(field.SapDataType))
                    {
                        field.Length = System.Convert.ToInt32(rfcTable.Rows[row, "OUTPUTLEN"]);
                    }
                }
            }
            catch (ERPException ex)
            {
                // The converted exception is thrown to Convert, whose ERPException catch does not
                // see it, so it is logged once here.
                Logger.Error($"{nameof(SapFieldsConverterClassic)}#{nameof(MapFieldLengthAndDataType)}: {ex.Message}", ex);
                throw ErpExceptionToSapExceptionConverter.Convert(ex);
            }
        }
        #endregion
    }
}
