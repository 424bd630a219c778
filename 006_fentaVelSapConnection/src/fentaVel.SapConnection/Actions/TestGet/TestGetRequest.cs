/*
 * Request body for the table-get test, holding the parsed connection.
 */
namespace fentaVel.SapConnection.Actions.TestGet
{
	using static fentaVel.Common.Models.SapConnection.ConnectionFactory;

	public class TestGetRequest
	{
		public ConnectionImpl Connection { get; set; }
	}
}
