/*
 * Maps the view-model connection library enum onto the connection model's enum one to one:
 * NetweaverRfc to NetweaverRfc and ClassicRfc to ClassicRfc.
 */
using System;
using fentaVel.SapConnection.Model;
using dalriVio.ViewModels;

namespace dalriVio.Helper
{
    public static class ConnectionLibraryTypeToSapConnectionInfoLibraryTypeConverter
    {
        #region Public Methods and Operators

        public static ESapConnectionInfoLibraryType Convert(EConnectionLibraryType connectionLibraryType)
        {
            switch (connectionLibraryType)
            {
                case EConnectionLibraryType.NetweaverRfc:
                    return ESapConnectionInfoLibraryType.NetweaverRfc;
                case EConnectionLibraryType.ClassicRfc:
                    return ESapConnectionInfoLibraryType.ClassicRfc;
                // Any value outside these two members, such as a cast integer, throws instead of
                // falling back to a default library.
                default:
                    throw new ArgumentOutOfRangeException(
                        "connectionLibraryType",
                        connectionLibraryType,
                        null);
            }
        }

        #endregion
    }
}
