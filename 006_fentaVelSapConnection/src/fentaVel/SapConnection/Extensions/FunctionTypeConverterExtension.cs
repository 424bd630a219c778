/*
 * Paired extensions that translate RFC function types in both directions, choosing the overload by
 * the source enum. Both delegate to FunctionTypeConverter, where Standard and Small correspond.
 */
using fentaVel.Common.Models.SapConnection;
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;

namespace fentaVel.SapConnection.Extensions
{
    public static class FunctionTypeConverterExtension
    {
        public static ESapRfcFunctionType Convert(this ERfcFunctionType type)
        {
            return FunctionTypeConverter.Convert(type);
        }

        public static ERfcFunctionType Convert(this ESapRfcFunctionType type)
        {
            return FunctionTypeConverter.Convert(type);
        }
    }
}
