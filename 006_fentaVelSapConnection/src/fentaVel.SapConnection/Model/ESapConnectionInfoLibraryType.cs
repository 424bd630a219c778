/*
 * The explicit values 0 and 1 stay fixed if the members are reordered.
 */
namespace fentaVel.SapConnection.Model
{
	public enum ESapConnectionInfoLibraryType
	{
		NetweaverRfc = 0,
		ClassicRfc = 1
	}
}
