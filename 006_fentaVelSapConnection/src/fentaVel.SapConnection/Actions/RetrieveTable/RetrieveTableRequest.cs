/*
 * Request body for table retrieval, holding the parsed retrieval parameters.
 */
namespace fentaVel.SapConnection.Actions.RetrieveTable
{
	using fentaVel.Common.Models.SapData;

	public class RetrieveTableRequest
	{
		public SapTableRetrievingParameters Parameters { get; set; }
	}
}
