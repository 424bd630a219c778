/*
 * Extension that turns the model library type into the ERPConnect client protocol, with
 * NetweaverRfc becoming NWRFC and ClassicRfc becoming RFC.
 */
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;
using ERPConnect;

namespace fentaVel.SapConnection.Extensions
{
    public static class SapConnectionInfoLibraryTypeToErpConnectClientProtocolConverterExtension
    {
        public static ClientProtocol Convert(this ESapConnectionInfoLibraryType sapConnectionInfoLibraryType)
        {
            return SapConnectionInfoLibraryTypeToErpConnectClientProtocolConverter.Convert(sapConnectionInfoLibraryType);
        }
    }
}
