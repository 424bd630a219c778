namespace fentaVel.Common.Models.SapConnection.Helper {
    /// <summary>
    /// Provides helper methods for the <see cref="ERfcFunctionType"/> enum.
    /// </summary>
    public static class ERfcFuntionTypeHelper {
        /// <summary>
        /// Provides the maximum tablewidth.
        /// Depends on the type of the SAP BW function module.
        /// </summary>
        /// <param name="functionType">The type of the function module.</param>
        /// <returns>The maximum table width (for the current function module).</returns>
        public static int MaxWidth(ERfcFunctionType functionType) {
            switch (functionType) {
                case ERfcFunctionType.Standard:
                    return 2048;

                case ERfcFunctionType.Extended:
                    return 8000;

                case ERfcFunctionType.Three:
                    return 8000;

                default:
                    throw new System.ArgumentOutOfRangeException(nameof(functionType), functionType, null);
            }
        }
    }
}
