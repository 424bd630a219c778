/*
 * Builds an AlteRenClient from the command-line arguments and starts it.
 */
namespace alteRen
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			AlteRenClient.FromCommandLine(args).Start();
		}
	}
}
