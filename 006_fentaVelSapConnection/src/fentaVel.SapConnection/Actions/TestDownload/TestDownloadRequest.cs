/*
 * Request body for the download test, holding the parsed connection.
 */
namespace fentaVel.SapConnection.Actions.TestDownload
{
	using static fentaVel.Common.Models.SapConnection.ConnectionFactory;

	public class TestDownloadRequest
	{
		public ConnectionImpl Connection { get; set; }
	}
}
