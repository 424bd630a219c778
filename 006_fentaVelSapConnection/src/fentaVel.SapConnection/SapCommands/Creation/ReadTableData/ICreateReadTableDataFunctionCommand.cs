using System.Runtime.CompilerServices;
using ERPConnect;

[assembly: InternalsVisibleTo("fentaVel.SapConnection.Tests")]

namespace fentaVel.SapConnection.SapCommands.Creation.ReadTableData
{
	/// <summary>
	/// This command creates the initial RFC_READ_TABLE function.
	/// </summary>
	public interface ICreateReadTableDataFunctionCommand
	{
		RFCFunction Create(string name);
	}
}
