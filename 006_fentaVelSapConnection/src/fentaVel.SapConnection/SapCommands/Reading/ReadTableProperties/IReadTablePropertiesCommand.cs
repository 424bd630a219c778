/*
 * Declares retrieval of an ISapTableSnapshot by table name; the tests assembly may see internals.
 */
using System.Runtime.CompilerServices;
using fentaVel.Common.Models.SapData.Interfaces;
using static fentaVel.Common.Models.SapData.SapDataFactory;

[assembly: InternalsVisibleTo("fentaVel.SapConnection.Tests")]

namespace fentaVel.SapConnection.SapCommands.Reading.ReadTableProperties
{
	public interface IReadTablePropertiesCommand
	{
		ISapTableSnapshot Retrieve(string name);
	}
}
