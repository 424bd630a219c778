/*
 * Checks that the URL-safe Base64 form round-trips, and that FromBase64 accepts it as well as
 * plain padded Base64.
 */
using System.Text;
using prilaTor.Helper.Coding;
using Xunit;

namespace fentaVel.Tests.Helper
{
	public sealed class Base64Tests
	{
		[Fact]
		public void Base64Url_RoundTrips_AndFromBase64FallsBackToUrlForm()
		{
			var bytes = new byte[] { 0xFB, 0xFF, 0xBF, 0x01 };

			// In plain Base64, four bytes give eight characters with two '='; the URL form has six
			// characters and no padding.
			var url = Base64Url.ToBase64ForUrlString(bytes);
			Assert.Equal("-_-_AQ", url);
			Assert.Equal(bytes, Base64Url.FromBase64ForUrlString(url));

			Assert.Equal(bytes, url.FromBase64());
			Assert.Equal("hello", Encoding.UTF8.GetString(Base64Helper.FromBase64("aGVsbG8=")));
		}
	}
}
