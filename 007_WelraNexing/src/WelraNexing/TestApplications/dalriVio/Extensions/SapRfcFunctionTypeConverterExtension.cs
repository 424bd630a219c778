/*
 * Extension wrapper so an ERfcFunctionType can call ToESapRfcFunctionType(), forwarding to the
 * Helper converter and its mapping rules.
 */
using fentaVel.SapConnection.Model;
using dalriVio.Helper;
using dalriVio.ViewModels;

namespace dalriVio.Extensions
{
    public static class SapRfcFunctionTypeConverterExtension
    {
        #region Public Methods and Operators

        public static ESapRfcFunctionType ToESapRfcFunctionType(this ERfcFunctionType type)
        {
            return SapRfcFunctionTypeConverter.ToESapRfcFunctionType(type);
        }

        #endregion
    }
}
