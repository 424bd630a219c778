namespace fentaVel.SapConnection.Actions.TestGet
{
	using fentaVel.Common.Models.SapConnection.ConnectionFactory;

	public class TestGetRequest
	{
		public ConnectionImpl Connection { get; set; }
	}
}
