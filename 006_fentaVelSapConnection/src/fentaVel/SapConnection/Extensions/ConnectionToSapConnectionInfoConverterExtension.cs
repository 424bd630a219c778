/*
 * Lets an IConnectionSnapshot be converted with method syntax. All the work, including the null
 * check and its ArgumentException, happens in ConnectionToSapConnectionInfoConverter.
 */
using fentaVel.Common.Models.SapConnection.Interfaces;
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;

namespace fentaVel.SapConnection.Extensions
{
    public static class ConnectionToSapConnectionInfoConverterExtension
    {
        public static SapConnectionInfo AsSapConnectionInfo(this IConnectionSnapshot connection)
        {
            return ConnectionToSapConnectionInfoConverter.AsSapConnectionInfo(connection);
        }
    }
}
