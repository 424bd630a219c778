/*
 * Builds the full path of a named executable in the entry assembly's directory, inside the wrapper
 * subdirectory from ConfigResolver when one is configured. The path is only composed and is not
 * checked for existence.
 */
using System;
using System.Linq;
using System.Reflection;
using System.IO;
using fentaVel.CommonServer.Config;

namespace fentaVel.SapConnection.Helper
{
    public static class SapConnectorLocation
    {
        public static string Location(string exeName)
        {
            try
            {
                var assemblyLocation = Assembly.GetEntryAssembly()?.Location;
                if (assemblyLocation == null)
                {
                    throw new InvalidOperationException();
                }

                var dllDirectory = new FileInfo(assemblyLocation).Directory?.FullName;
                if (dllDirectory == null)
                {
                    throw new InvalidOperationException();
                }

                var dir = dllDirectory;
                var configResolverResult = ConfigResolver.ResolveDirectories();
                // With WrapperSubDirectory "sub" and exeName "tool.exe" the result is the assembly
                // directory plus sub\tool.exe; an empty or null value gives the assembly directory
                // plus tool.exe.
                if (!string.IsNullOrEmpty(configResolverResult.WrapperSubDirectory))
                {
                    return Path.Combine(dir, configResolverResult.WrapperSubDirectory, exeName);
                }
                return Path.Combine(dir, exeName);
            }
            catch (Exception)
            {
                // Any failure above, including a missing entry assembly or a ConfigResolver error,
                // falls back to searching the application base directory and all its subfolders.
                // The first match is returned, and no match makes First throw
                // InvalidOperationException.
                return Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, exeName, SearchOption.AllDirectories).First();
            }
        }
    }
}
