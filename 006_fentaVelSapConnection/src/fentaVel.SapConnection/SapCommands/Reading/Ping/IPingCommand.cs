using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("fentaVel.SapConnection.Tests")]

namespace fentaVel.SapConnection.SapCommands.Reading.Ping
{
	/// <summary>
	/// Checks for SAP connectivity by a given connection.
	/// </summary>
	public interface IPingCommand
	{
		/// <exception cref="PingCommandException">Is thrown if PING SAP interface is not available.</exception>
		void Ping();
	}
}
