/*
 * Builds a ConnectionImpl from JSON in two passes. The credential entries are taken out and parsed
 * one by one with CredentialParser, and the rest of the object is deserialized directly.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using fentaVel.Common.Models.SapConnection;
using static fentaVel.Common.Models.SapConnection.ConnectionFactory;
using fentaVel.Common.Models.SapConnection.Interfaces;
using System.Collections.Generic;

namespace fentaVel.SapConnection.Actions.Parser
{
	public static class ConnectionParser
	{
		public static ConnectionImpl Parse(JObject connection)
		{
			JObject selectedCredentialJObject = (JObject)connection.GetValue(nameof(ConnectionImpl.SelectedCredential));
			JArray credenialJArray = (JArray)connection.GetValue(nameof(ConnectionImpl.Credentials));
			// Both values are read before they are removed. The removal changes the caller's
			// JObject so that JsonConvert never sees these two properties; they are set
			// afterwards.
			connection.Remove(nameof(ConnectionImpl.Credentials));
			connection.Remove(nameof(ConnectionImpl.SelectedCredential));

			string json = connection.ToString();
			ConnectionImpl result = JsonConvert.DeserializeObject<ConnectionImpl>(json);

			result.SelectedCredential = CredentialParser.Parse(selectedCredentialJObject).ToImmutable();

			// Entries keep their array order. Credentials must be present as an array, and
			// SelectedCredential must be present as an object.
			result.Credentials = new List<ICredentialsSnapshot>();
			foreach (JToken credentialJToken in credenialJArray)
			{
				JObject credentialJObject = (JObject)credentialJToken;
				result.Credentials.Add(CredentialParser.Parse(credentialJObject).ToImmutable());
			}

			return result;
		}
	}
}
