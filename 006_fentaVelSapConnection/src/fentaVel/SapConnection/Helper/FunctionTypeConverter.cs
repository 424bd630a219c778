/*
 * Translates RFC function types between the stored enum and the model enum in both directions.
 * Standard and Small are the same kind under different names, while Extended and Three keep their
 * names, so converting there and back returns the starting value. Unknown values throw
 * ArgumentOutOfRangeException in either direction.
 */
using fentaVel.Common.Models.SapConnection;
using fentaVel.SapConnection.Model;
using System;

namespace fentaVel.SapConnection.Helper
{
    public static class FunctionTypeConverter
    {
        public static ESapRfcFunctionType Convert(ERfcFunctionType type)
        {
            switch (type)
            {
                case ERfcFunctionType.Standard:
                    return ESapRfcFunctionType.Small;
                case ERfcFunctionType.Extended:
                    return ESapRfcFunctionType.Extended;
                case ERfcFunctionType.Three:
                    return ESapRfcFunctionType.Three;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        public static ERfcFunctionType Convert(ESapRfcFunctionType type)
        {
            switch (type)
            {
                case ESapRfcFunctionType.Small:
                    return ERfcFunctionType.Standard;
                case ESapRfcFunctionType.Extended:
                    return ERfcFunctionType.Extended;
                case ESapRfcFunctionType.Three:
                    return ERfcFunctionType.Three;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
    }
}
