/*
 * The explicit values 0 to 3 stay fixed if the members are reordered.
 */
namespace fentaVel.SapConnection.Model
{
	public enum ESapCredentialsDetailsSncMechanism
	{
		Kerberos5 = 0,
		Ntlm = 1,
		Individual = 2,
		Secude = 3
	}
}
