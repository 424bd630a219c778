/*
 * Reply for the download test, carrying the tester's outcome and message.
 */
namespace fentaVel.SapConnection.Actions.TestDownload
{
	using fentaVel.Common.Models.SapData;

	public class TestDownloadResponse
	{
		public SapTableDownloadTestResult Result { get; set; }
	}
}
