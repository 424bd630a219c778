/*
 * Extension form of the connection type mapping; any value other than NetweaverRfc and ClassicRfc
 * throws ArgumentOutOfRangeException from the underlying converter.
 */
using fentaVel.Common.Models.SapConnection;
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;

namespace fentaVel.SapConnection.Extensions
{
    public static class ConnectionTypeToSapConnectionInfoLibraryTypeConverterExtension
    {
        public static ESapConnectionInfoLibraryType AsSapConnectionInfoLibraryType(this EConnectionType connectionType)
        {
            return ConnectionTypeToSapConnectionInfoLibraryTypeConverter.AsSapConnectionInfoLibraryType(connectionType);
        }
    }
}
