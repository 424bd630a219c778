/*
 * Mutable MsSqlServer export settings on the general export settings: switches for download,
 * primary keys, progress and dates, plus a schema name.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces
{
    public interface IMsSqlServerExportSettingsDataStructure : IExportSettingsDataStructure, IObject
    {
        bool InitialDownload { get; set; }

        bool UsePrimaryKeysOfSap { get; set; }

        bool WriteProgressToDatabase { get; set; }

        bool UseIntForDates { get; set; }

        /// <summary>
        /// A plain string whose const default is dbo.
        /// </summary>
        string SchemaName { get; set; }
    }
}
