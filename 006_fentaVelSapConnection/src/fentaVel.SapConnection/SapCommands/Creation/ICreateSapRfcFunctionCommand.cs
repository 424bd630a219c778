/*
 * Declares creating an RFC function from a type and a name, and ECreateRfcFunctionState for Ok or
 * NotFound outcomes.
 */
using System.Runtime.CompilerServices;
using fentaVel.Common.Models.SapConnection;

[assembly: InternalsVisibleTo("fentaVel.SapConnection.Tests")]
namespace fentaVel.SapConnection.SapCommands.Creation
{
	public interface ICreateSapRfcFunctionCommand
	{
		CreateRfcFunctionResult Create(ERfcFunctionType rfcFunctionType, string functionName);
	}

	public enum ECreateRfcFunctionState
	{
		Ok,
		NotFound
	}
}
