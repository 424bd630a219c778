namespace fentaVel.Common.Dtos
{
    /// <summary>
    /// The data contract namespaces of the DTOs.
    /// </summary>
    public static class SeltetorComIntegrationConstants
    {
        /// <summary>
        /// The namespace of the data contracts.
        /// </summary>
        public const string SeltetorNamespace = "http://www.exporter-vendor.example";

        /// <summary>
        /// The namespace of the data contracts of stored data (e.g. the MS SQL authentification).
        /// </summary>
        public const string SeltetorDataNamespace = "http://www.exporter-vendor.example/data";
    }
}
