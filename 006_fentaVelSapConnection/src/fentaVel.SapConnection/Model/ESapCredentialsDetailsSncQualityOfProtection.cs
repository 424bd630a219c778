/*
 * The explicit values 0 to 3 stay fixed if the members are reordered.
 */
namespace fentaVel.SapConnection.Model
{
	public enum ESapCredentialsDetailsSncQualityOfProtection
	{
		Authentification = 0,
		Integrity = 1,
		Privacy = 2,
		Maximum = 3
	}
}
