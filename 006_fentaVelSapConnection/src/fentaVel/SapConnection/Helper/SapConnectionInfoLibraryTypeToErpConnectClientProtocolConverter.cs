/*
 * Chooses the ERPConnect client protocol for the model library type, with NetweaverRfc selecting
 * NWRFC and ClassicRfc selecting RFC. Any other value throws ArgumentOutOfRangeException carrying
 * that value.
 */
using fentaVel.SapConnection.Model;
using ERPConnect;
using System;

namespace fentaVel.SapConnection.Helper
{
    public static class SapConnectionInfoLibraryTypeToErpConnectClientProtocolConverter
    {
        public static ClientProtocol Convert(ESapConnectionInfoLibraryType sapConnectionInfoLibraryType)
        {
            switch (sapConnectionInfoLibraryType)
            {
                case ESapConnectionInfoLibraryType.NetweaverRfc:
                    return ClientProtocol.NWRFC;
                case ESapConnectionInfoLibraryType.ClassicRfc:
                    return ClientProtocol.RFC;
                default:
                    throw new ArgumentOutOfRangeException(nameof(sapConnectionInfoLibraryType), sapConnectionInfoLibraryType, null);
            }
        }
    }
}
