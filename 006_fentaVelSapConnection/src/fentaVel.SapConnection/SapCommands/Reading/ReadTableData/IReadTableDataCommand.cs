using System.Runtime.CompilerServices;
using fentaVel.Common.Models.SapData;

[assembly: InternalsVisibleTo("fentaVel.SapConnection.Tests")]

namespace fentaVel.SapConnection.SapCommands.Reading.ReadTableData
{
	/// <summary>
	/// Receives data based of client settings
	/// </summary>
	public interface IReadTableDataCommand
	{
		/// <summary>
		/// Returns full table exporting data. Exporter provides only fields with flag "DatabaseIsExported" set to true.
		/// </summary>
		SapExportResult ExtractData();
	}
}
