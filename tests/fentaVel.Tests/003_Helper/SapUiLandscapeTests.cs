/*
 * Writes landscape XML with one router and one message server to a temporary file, adds the
 * services each test gives, and loads it. The test checks that services become typed objects and
 * that uuid references are resolved.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using prilaTor.Helper.Sap.SapUiLandscape;
using prilaTor.Helper.Sap.SapUiLandscape.Services;
using Xunit;

namespace fentaVel.Tests.Helper
{
	public sealed class SapUiLandscapeTests
	{
		private const string RouterId = "5a1c37ae-0000-4000-8000-000000000001";
		private const string GuiId = "5a1c37ae-0000-4000-8000-000000000002";

		private static SapLandscape Load(string services)
		{
			var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			File.WriteAllText(path, $@"<?xml version=""1.0"" encoding=""UTF-8""?>
<Landscape version=""1"">
  <Routers><Router uuid=""{RouterId}"" name=""corp"" router=""/H/saprouter/S/3299""/></Routers>
  <Messageservers><Messageserver uuid=""5a1c37ae-0000-4000-8000-000000000003"" name=""PRD"" host=""sapms.corp"" port=""3601"" routerid=""{RouterId}""/></Messageservers>
  <Services>{services}</Services>
</Landscape>");
			// The file is deleted in finally, also when Load throws, as it does in the Telnet
			// case.
			try
			{
				return SapLandscape.Load(path);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void Load_ReadsRoutersMessageServersAndServiceKinds_AndResolvesReferences()
		{
			// Five service entries give four expected objects, because the last reference points
			// to a uuid no service has; the type attribute also comes in three different letter
			// cases here.
			var landscape = Load($@"
    <Service type=""SAPGUI"" uuid=""{GuiId}"" name=""PRD"" systemid=""PRD""/>
    <Service type=""fiori"" uuid=""5a1c37ae-0000-4000-8000-000000000004"" url=""https://fiori.corp""/>
    <Service type=""Portal"" uuid=""5a1c37ae-0000-4000-8000-000000000005"" url=""https://portal.corp""/>
    <Service type=""Reference"" uuid=""5a1c37ae-0000-4000-8000-000000000006"" link=""{GuiId}"" name=""PRD (copy)""/>
    <Service type=""Reference"" uuid=""5a1c37ae-0000-4000-8000-000000000007"" link=""5a1c37ae-0000-4000-8000-0000000000ff""/>");

			var messageServer = landscape.MessageServers.Single();
			Assert.Equal("sapms.corp:3601", messageServer.Address);
			// routerid resolves to the same router object, not to a copy.
			Assert.Same(landscape.Routers.Single(), messageServer.Router);

			// the reference takes the kind and uuid of the service it links to; a dangling reference is dropped
			Assert.Equal(new[] { typeof(SapGuiSapService), typeof(FioriSapService), typeof(SapUrlOnlyService), typeof(SapGuiSapService) },
				landscape.Services.Select(s => s.GetType()));
			// A Portal service is a URL-only service, told apart by its Type.
			Assert.Equal(ESapServiceType.Portal, landscape.Services[2].Type);
			Assert.Equal(Guid.Parse(GuiId), landscape.Services[3].Uuid);

			// An unknown service type makes loading throw.
			Assert.Throws<XmlException>(() => Load(@"<Service type=""Telnet""/>"));
		}
	}
}
