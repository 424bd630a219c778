/*
 * Extension-method form of the library-type converter, so callers can write value.Convert(). It
 * forwards to the Helper converter, which throws ArgumentOutOfRangeException for unmapped values.
 */
using fentaVel.SapConnection.Model;
using dalriVio.Helper;
using dalriVio.ViewModels;

namespace dalriVio.Extensions
{
    public static class ConnectionLibraryTypeToSapConnectionInfoLibraryTypeConverterExtension
    {
        #region Public Methods and Operators

        public static ESapConnectionInfoLibraryType Convert(this EConnectionLibraryType connectionLibraryType)
        {
            return ConnectionLibraryTypeToSapConnectionInfoLibraryTypeConverter.Convert(connectionLibraryType);
        }

        #endregion
    }
}
