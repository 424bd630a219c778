/*
 * Fallback description text for an AX endpoint.
 */
namespace fentaVel.Common.Models.Datasinks.Ax.DefaultValues
{
    public static class AxEndpointDefaultValues
    {
        public const string Description = "AX Server @ localhost";
    }
}
