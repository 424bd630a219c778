/*
 * Checks how a DOMAIN\name string is split: the domain and the name come back separately, a .local
 * domain is refused, and a name with no backslash cannot be split.
 */
using prilaTor.Helper;
using Xunit;

namespace fentaVel.Tests.Helper
{
	public sealed class UsernameHelperTests
	{
		[Fact]
		public void SplitUsername_SplitsDomainAndName_AndRefusesLocalDomain()
		{
			var result = UsernameHelper.SplitUsername(@"CORP\jdoe");
			Assert.Equal(UsernameHelper.ESplitUsernameResult.Success, result.Result);
			Assert.Equal("CORP", result.Domain);
			Assert.Equal("jdoe", result.Username);

			Assert.Equal(UsernameHelper.ESplitUsernameResult.InvalidDomain, UsernameHelper.SplitUsername(@"corp.local\jdoe").Result);
			Assert.Equal(UsernameHelper.ESplitUsernameResult.NotSplittable, UsernameHelper.SplitUsername("jdoe").Result);
		}
	}
}
