using System;
using fentaVel.Common.Models.SapConnection.Interfaces;
using fentaVel.Common.Models.SapData;
using fentaVel.Common.Models.SapData.Interfaces;
using fentaVel.SapConnection.Model;

namespace fentaVel.SapConnection.Api
{
    /// <summary>
    /// Contains the export information data.
    /// </summary>
    public sealed class ExportInformationData : IDisposable
    {
        #region Properties

        /// <summary>
        /// Gets or sets the connection.
        /// </summary>
        public IConnectionSnapshot Connection { get; set; }

        /// <summary>
        /// Gets or sets the sap table.
        /// </summary>
        public ISapTableSnapshot SapTable { get; set; }

        /// <summary>
        /// Gets or sets the read table export settings.
        /// </summary>
        public ReadTableExportSettings ReadTableExportSettings { get; set; }

        /// <summary>
        /// Gets or sets the sap connection.
        /// </summary>
        public SapConnection SapConnection { get; set; }

        private bool Disposed { get; set; }

        #endregion
        #region Destructors
        ~ExportInformationData()
        {
            Dispose(false);
        }
        #endregion

        #region Methods

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                SapConnection?.Dispose();
                SapConnection = null;
            }

            Disposed = true;
        }
        #endregion
    }
}
