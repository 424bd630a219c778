/*
 * Reply for the table-get test, carrying the tester's outcome and message.
 */
namespace fentaVel.SapConnection.Actions.TestGet
{
	using fentaVel.Common.Models.SapData;

	public class TestGetResponse
	{
		public SapTableGetTestResult Result { get; set; }
	}
}
