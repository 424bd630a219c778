/*
 * Declares a lookup of SapFieldEncryptionDetails by field name and length.
 */
namespace fentaVel.SapConnection.Encryption
{
	public interface ISapFieldEncryptionDetailsProvider
	{
		SapFieldEncryptionDetails GetDetailsForField(string field, int fieldLength);
	}
}
