/*
 * Reply for table retrieval, carrying the retriever's result, including any failure.
 */
namespace fentaVel.SapConnection.Actions.RetrieveTable
{
	using fentaVel.Common.Models.SapData;

	public class RetrieveTableResponse
	{
		public SapTableRetrievingResult Result { get; set; }
	}
}
