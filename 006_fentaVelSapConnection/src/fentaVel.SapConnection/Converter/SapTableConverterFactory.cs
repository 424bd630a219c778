using System;
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Model;

namespace fentaVel.SapConnection.Converter
{
    /// <summary>
    /// Contains functionality to create a <see cref="ISapTableConverter"/>.
    /// </summary>
    public static class SapTableConverterFactory
    {
        #region Methods

        /// <summary>
        /// Creates a sap table converter.
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="extendedSapConnectionInfo">The sap connection info.</param>
        public static ISapTableConverter Create(ILoggerFacade logger, ExtendedSapConnectionInfo extendedSapConnectionInfo)
        {
            if (logger == null)
                throw new ArgumentException("logger");
            if (extendedSapConnectionInfo == null)
                throw new ArgumentException("extendedSapConnectionInfo");

            return new SapTableConverter(logger, extendedSapConnectionInfo);
        }
        #endregion
    }
}
