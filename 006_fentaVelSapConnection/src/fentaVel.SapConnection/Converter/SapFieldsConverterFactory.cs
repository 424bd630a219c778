/*
 * Chooses the field converter by the connection's RFC function type. Small and Extended share the
 * classic converter, and Three gets the rework converter, which also adjusts F, string and s or b
 * internal types.
 */
using System;
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Model;

namespace fentaVel.SapConnection.Converter
{
    /// <summary>
    /// Contains functionality to create a <see cref="ISapFieldsConverter"/>.
    /// </summary>
    public static class SapFieldsConverterFactory
    {
        #region Methods

        /// <summary>
        /// Creates a sap fields converter.
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="extendedSapConnectionInfo">The sap connection info.</param>
        public static ISapFieldsConverter Create(ILoggerFacade logger, ExtendedSapConnectionInfo extendedSapConnectionInfo)
        {
            // Null arguments throw ArgumentException before the switch reads the connection info.
            if (logger == null)
                throw new ArgumentException("logger");
            if (extendedSapConnectionInfo == null)
                throw new ArgumentException("extendedSapConnectionInfo");

            switch (extendedSapConnectionInfo.SapConnectionInfo.RfcFunctionType)
            {
                case ESapRfcFunctionType.Small:
                case ESapRfcFunctionType.Extended:
                    // Both function types fall through to the same classic converter.
                    return new SapFieldsConverterClassic(logger, extendedSapConnectionInfo);
                case ESapRfcFunctionType.Three:
                    return new SapFieldsConverterRework(logger, extendedSapConnectionInfo);
                default:
                    // Any other value, including an undefined enum value, throws
                    // ArgumentOutOfRangeException, so callers get no fallback converter.
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion
    }
}
