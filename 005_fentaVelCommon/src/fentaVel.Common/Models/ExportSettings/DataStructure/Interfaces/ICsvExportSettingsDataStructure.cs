/*
 * Mutable CSV export settings on top of the file export settings: header switches, a filename
 * prefix and the field separator.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces
{
    public interface ICsvExportSettingsDataStructure : IFileExportSettingsDataStructure, IObject
    {
        bool CsvHeader { get; set; }

        bool UseFieldDescriptionAsHeader { get; set; }

        bool UsePackageAsFilenamePrefix { get; set; }

        /// <summary>
        /// A free string whose const default is a semicolon.
        /// </summary>
        string FieldSeparator { get; set; }
    }
}
