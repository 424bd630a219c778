/*
 * Translates the view-model RFC function type into the connection model's ESapRfcFunctionType and
 * throws ArgumentOutOfRangeException for any other value.
 */
using System;
using fentaVel.SapConnection.Model;
using dalriVio.ViewModels;

namespace dalriVio.Helper
{
    public static class SapRfcFunctionTypeConverter
    {
        #region Public Methods and Operators

        public static ESapRfcFunctionType ToESapRfcFunctionType(ERfcFunctionType type)
        {
            switch (type)
            {
                // Standard maps to Small, the one case whose member names differ; Extended and
                // Three keep their names.
                case ERfcFunctionType.Standard:
                    return ESapRfcFunctionType.Small;
                case ERfcFunctionType.Extended:
                    return ESapRfcFunctionType.Extended;
                case ERfcFunctionType.Three:
                    return ESapRfcFunctionType.Three;
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        #endregion
    }
}
