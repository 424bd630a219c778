/*
 * Finds the core configuration file next to the entry assembly and reads folder settings from its
 * appSettings section. ResolveDirectories calls ResolveCoreConfig to get the file path and loads
 * the file as XML. It then scans the add elements for configFolder, logFolder and
 * wrapperSubDirectory and expands environment variables in the two required folders. The results
 * are returned in a ConfigResolverResult. A missing element or a missing required key ends with an
 * exception; there are no fallback values.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace fentaVel.CommonServer.Config
{
    [ExcludeFromCodeCoverage]
    public static class ConfigResolver
    {
        // returns the core config file located next to the entry assembly
        public static FileInfo ResolveCoreConfig()
        {
            DirectoryInfo executingDirectory = null;

            FileInfo executingAssembly = new FileInfo(Assembly.GetEntryAssembly()?.Location);
            executingDirectory = executingAssembly.Directory;

            if (executingAssembly == null)
            {
                throw new InvalidOperationException("executingAssembly is null");
            }

            if (executingDirectory == null)
            {
                throw new InvalidOperationException("executingDirectory is null");
            }

            // The file name is fixed, so with the entry assembly in D:\App the result is
            // D:\App\fentaVel.Core.dll.config; whether that file exists is not checked here.
            return new FileInfo(Path.Combine(executingDirectory.FullName, "fentaVel.Core.dll.config"));
        }

        public static ConfigResolverResult ResolveDirectories()
        {
            FileInfo coreConfig = ResolveCoreConfig();

            if (coreConfig == null)
            {
                throw new InvalidOperationException("could not resolve core config");
            }

            // XDocument.Load throws if the file is absent or is not well-formed XML; nothing
            // catches that here, so the caller receives that exception directly.
            XDocument configDocument = XDocument.Load(coreConfig.FullName);
            XElement configElement = configDocument.Root;

            if (configElement == null)
            {
                throw new ArgumentException("configuration element missing");
            }

            // Element finds only a direct child of the root, so an appSettings element nested
            // deeper is not found.
            XElement appSettings = configElement.Element("appSettings");

            if (appSettings == null)
            {
                throw new ArgumentException("appSettings element missing");
            }


            string configFolder = null;
            string logFolder = null;
            string wrapperSubDirectory = null;

            // Only add elements that have both a key and a value attribute count, and keys are
            // compared case-sensitively. If a key appears twice, the first value wins, because
            // each branch requires its variable to still be null: two logFolder entries keep the
            // first.
            foreach (XElement setting in appSettings.Elements("add"))
            {
                XAttribute keyAttribute = setting.Attribute("key");
                if (keyAttribute != null)
                {
                    XAttribute valueAttribute = setting.Attribute("value");
                    if (valueAttribute != null)
                    {
                        if (configFolder == null && "configFolder".Equals(keyAttribute.Value))
                        {
                            configFolder = valueAttribute.Value;
                        }
                        else if (logFolder == null && "logFolder".Equals(keyAttribute.Value))
                        {
                            logFolder = valueAttribute.Value;
                        }
                        else if (wrapperSubDirectory == null && "wrapperSubDirectory".Equals(keyAttribute.Value))
                        {
                            wrapperSubDirectory = valueAttribute.Value;
                        }
                    }
                }
            }

            // configFolder and logFolder are required; wrapperSubDirectory may stay null and is
            // passed on as null.
            if (configFolder == null)
            {
                throw new ArgumentException(nameof(configFolder));
            }

            if (logFolder == null)
            {
                throw new ArgumentException(nameof(logFolder));
            }

            // Turns %ProgramData%\Logs into the machine's actual path; variables that are not
            // recognised are left as written.
            configFolder = Environment.ExpandEnvironmentVariables(configFolder);
            logFolder = Environment.ExpandEnvironmentVariables(logFolder);

            // The DirectoryInfo objects are created without checking that the folders exist.
            return new ConfigResolverResult(new DirectoryInfo(logFolder), new DirectoryInfo(configFolder), wrapperSubDirectory);
        }
    }

    /// <summary>
    /// Immutable holder for the resolved folders; both directories must be non-null, while the
    /// wrapper sub-directory may be null.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ConfigResolverResult
    {
        public ConfigResolverResult(DirectoryInfo logsDirectory, DirectoryInfo configDirectory, string wrapperSubDirectory)
        {
            if (logsDirectory == null) throw new ArgumentException(nameof(logsDirectory));
            LogsDirectory = logsDirectory;

            if (configDirectory == null) throw new ArgumentException(nameof(configDirectory));
            ConfigDirectory = configDirectory;

            WrapperSubDirectory = wrapperSubDirectory;
        }

        public DirectoryInfo LogsDirectory { get; }
        public DirectoryInfo ConfigDirectory { get; }
        public string WrapperSubDirectory { get; }
    }
}
