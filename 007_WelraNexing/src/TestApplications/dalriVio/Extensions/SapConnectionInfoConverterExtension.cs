/*
 * Extension wrapper that lets a SapConnectionViewModel call ToSapConnectionInfo() directly. All
 * validation and mapping happen in the Helper SapConnectionInfoConverter.
 */
using fentaVel.SapConnection.Model;
using dalriVio.Helper;
using dalriVio.ViewModels;

namespace dalriVio.Extensions
{
    public static class SapConnectionInfoConverterExtension
    {
        #region Public Methods and Operators

        public static SapConnectionInfo ToSapConnectionInfo(this SapConnectionViewModel model)
        {
            return SapConnectionInfoConverter.ToSapConnectionInfo(model);
        }

        #endregion
    }
}
