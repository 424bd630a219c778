/*
 * Extension form of the SNC mechanism conversion, so an ESncMechanism can call Convert(). It
 * forwards to the Helper converter, which throws for unmapped mechanisms.
 */
using fentaVel.SapConnection.Model;
using dalriVio.Helper;
using dalriVio.ViewModels;

namespace dalriVio.Extensions
{
    public static class SncMechanismToSapCredentialsDetailsSncMechanismConverterExtension
    {
        #region Public Methods and Operators

        public static ESapCredentialsDetailsSncMechanism Convert(this ESncMechanism mechanism)
        {
            return SncMechanismToSapCredentialsDetailsSncMechanismConverter.Convert(mechanism);
        }

        #endregion
    }
}
