/*
 * Maps the stored connection type onto the model's library type one-to-one for NetweaverRfc and
 * ClassicRfc. Any other value, including an undefined integer cast to the enum, throws
 * ArgumentOutOfRangeException carrying the value.
 */
using fentaVel.Common.Models.SapConnection;
using fentaVel.SapConnection.Model;
using System;

namespace fentaVel.SapConnection.Helper
{
    public static class ConnectionTypeToSapConnectionInfoLibraryTypeConverter
    {
        public static ESapConnectionInfoLibraryType AsSapConnectionInfoLibraryType(EConnectionType connectionType)
        {
            switch (connectionType)
            {
                case EConnectionType.NetweaverRfc:
                    return ESapConnectionInfoLibraryType.NetweaverRfc;
                case EConnectionType.ClassicRfc:
                    return ESapConnectionInfoLibraryType.ClassicRfc;
                default:
                    throw new ArgumentOutOfRangeException(nameof(connectionType), connectionType, null);
            }
        }
    }
}
