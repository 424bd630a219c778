using fentaVel.Common.Models.SapConnection.Helper;

namespace fentaVel.Common.Models.SapConnection.Extensions {
    /// <summary>
    /// Provides helper extension methods for the <see cref="ERfcFunctionType"/> enum.
    /// </summary>
    public static class ERfcFuntionTypeHelperExtension {
        /// <inheritdoc cref="ERfcFuntionTypeHelper.MaxWidth"/>
        public static int MaxWidth(this ERfcFunctionType functionType) {
            return ERfcFuntionTypeHelper.MaxWidth(functionType);
        }
    }
}
