/*
 * Builds a CredentialsImpl whose CredentialsDetails type is chosen by the details' Type field. Snc
 * yields CredentialsDetailsSncImpl, and UsernamePassword yields
 * CredentialsDetailsUsernamePasswordImpl.
 */
using fentaVel.Common.Models.SapConnection;
using static fentaVel.Common.Models.SapConnection.ConnectionFactory;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace fentaVel.SapConnection.Actions.Parser
{
	public static class CredentialParser
	{
		public static CredentialsImpl Parse(JObject credentialJObject)
		{
			// ICredentialsDetails Case
			JObject credentialsDetailJObject = (JObject)credentialJObject.GetValue(nameof(CredentialsImpl.CredentialsDetails));
			// Type must be present and name an ECredentialsDetailsType value.
			ECredentialsDetailsType actualCredentialsType = credentialsDetailJObject.GetValue("Type").ToObject<ECredentialsDetailsType>();
			// Removed after its Type is read, so the base deserializer skips it; this changes the
			// caller's JObject.
			credentialJObject.Remove(nameof(CredentialsImpl.CredentialsDetails));

			string json = credentialJObject.ToString();
			CredentialsImpl result = JsonConvert.DeserializeObject<CredentialsImpl>(json);

			if (actualCredentialsType == ECredentialsDetailsType.Snc)
			{
				result.CredentialsDetails = JsonConvert.DeserializeObject<CredentialsDetailsSncImpl>(credentialsDetailJObject.ToString());
			}

			// Any other Type value leaves CredentialsDetails unassigned by this method.
			if (actualCredentialsType == ECredentialsDetailsType.UsernamePassword)
			{
				result.CredentialsDetails = JsonConvert.DeserializeObject<CredentialsDetailsUsernamePasswordImpl>(credentialsDetailJObject.ToString());
			}

			return result;
		}
	}
}
