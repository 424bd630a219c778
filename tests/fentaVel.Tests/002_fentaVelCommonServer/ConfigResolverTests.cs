/*
 * Checks that the core config file is found beside the entry assembly, and that its appSettings
 * give the logs directory, the config directory and the wrapper subdirectory.
 */
using System;
using System.IO;
using System.Reflection;
using fentaVel.CommonServer.Config;
using Xunit;

namespace fentaVel.Tests.CommonServer
{
    public sealed class ConfigResolverTests
    {
        [Fact]
        public void ResolveDirectories_ReadsTheCoreConfigBesideTheEntryAssembly()
        {
            var baseDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            var logs = Path.Combine(baseDirectory, "logs");
            var config = ConfigResolver.ResolveCoreConfig();
            Assert.Equal(Path.Combine(baseDirectory, "fentaVel.Core.dll.config"), config.FullName);

            // written whole, then moved in place: LoggingFactory may read it at any time (its logFolder is LoggingFactory's default)
            var temp = config.FullName + "." + Guid.NewGuid() + ".tmp";
            // logFolder appears twice, and the assertion on LogsDirectory shows that the first
            // value is the one used.
            File.WriteAllText(temp, $@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <appSettings>
    <add key=""configFolder"" value=""/srv/fentaVel/config"" />
    <add key=""logFolder"" value=""{logs}"" />
    <add key=""logFolder"" value=""/ignored/second"" />
    <add key=""wrapperSubDirectory"" value=""wrapper"" />
  </appSettings>
</configuration>");
            // The true flag lets the move replace a config left there by an earlier run.
            File.Move(temp, config.FullName, true);

            var result = ConfigResolver.ResolveDirectories();

            Assert.Equal(logs, result.LogsDirectory.FullName);
            // The config folder comes back as given, since it is already an absolute path.
            Assert.Equal("/srv/fentaVel/config", result.ConfigDirectory.FullName);
            Assert.Equal("wrapper", result.WrapperSubDirectory);
        }
    }
}
