/*
 * String utilities: a substring clamped to the string's length, an uppercase hex MD5 digest of
 * UTF-8 bytes, and splitting a number string at a single dot.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

// ReSharper disable once CheckNamespace
namespace prilaTor.Helper
{
	public static class StringHelper
	{
		// like Substring, but cut to what the string holds instead of throwing
		public static string SafeSubstring(string str, int startIndex, int length)
		{
			if (str == null)
			{
				return null;
			}

			// Example: ("abc", 1, 5) gives "bc", and ("abc", 3, 1) gives an empty string. A
			// negative startIndex or length still throws from Substring.
			if (startIndex >= str.Length)
			{
				return string.Empty;
			}

			return str.Substring(startIndex, Math.Min(length, str.Length - startIndex));
		}

		// hex of the MD5 of the UTF-8 bytes
		public static string CalculateMd5Hash(string str)
		{
			using (var md5 = MD5.Create())
			{
				var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
				var builder = new StringBuilder();
				foreach (var b in hash)
				{
					// X2 writes two uppercase hex digits per byte, so the 16-byte digest becomes
					// 32 characters.
					builder.Append(b.ToString("X2"));
				}

				return builder.ToString();
			}
		}

		// "13.2" -> (13, 2), "13" -> (13, null)
		public static Tuple<int, int?> SplitByDecimalPoint(string str)
		{
			var parts = str.Split('.');
			if (parts.Length > 2)
			{
				// "1.2.3" throws here. "1." throws later, when int.Parse reads the empty fraction.
				// "13.05" gives (13, 5), because leading zeros are lost.
				throw new FormatException(str);
			}

			var integral = int.Parse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture);
			int? fraction = parts.Length == 2 ? int.Parse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture) : (int?)null;
			return Tuple.Create(integral, fraction);
		}
	}
}
