using System;

// ReSharper disable once CheckNamespace
namespace prilaTor.Helper
{
	public static class UsernameHelper
	{
		public enum ESplitUsernameResult
		{

			NotSplittable,
			InvalidDomain,
			Success
		}

		public sealed class SplitUsernameResult
		{

			/// <summary>
			/// A Success result throws ArgumentException for a blank part, using the offending
			/// value (or an empty string) as the message; any other result discards the passed
			/// values and stores null.
			/// </summary>
			public SplitUsernameResult(ESplitUsernameResult result, string username, string domain)
			{
				Result = result;

				if (result == ESplitUsernameResult.Success)
				{
					if (string.IsNullOrWhiteSpace(username))
					{
						throw new ArgumentException(username ?? "");
					}

					if (string.IsNullOrWhiteSpace(domain))
					{
						throw new ArgumentException(domain ?? "");
					}

					Username = username;
					Domain = domain;
				}
				else
				{
					Username = null;
					Domain = null;
				}
			}

			public ESplitUsernameResult Result { get; }

			public string Username { get; }

			public string Domain { get; }
		}

		public static SplitUsernameResult SplitUsername(string username)
		{
			// Null, blank or backslash-free input is reported as NotSplittable without an
			// exception.
			if (string.IsNullOrWhiteSpace(username) || !username.Contains(@"\"))
			{
				return new SplitUsernameResult(ESplitUsernameResult.NotSplittable, null, null);
			}

			var strArray = username.Split('\u005C');

			// Exactly one backslash is allowed; a\b\c gives three parts and is NotSplittable.
			if (strArray.Length != 2)
			{
				return new SplitUsernameResult(ESplitUsernameResult.NotSplittable, null, null);
			}

			var domain = strArray[0];
			var name = strArray[1];

			if (domain.Contains(".local"))
			{
				return new SplitUsernameResult(ESplitUsernameResult.InvalidDomain, null, null);
			}

			return new SplitUsernameResult(ESplitUsernameResult.Success, name, domain);
		}
	}
}
