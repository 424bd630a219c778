/*
 * Reasons reading the installation number can fail; None is the zero value.
 */
namespace fentaVel.Common.Models.SapConnection
{
    public enum ESapConnectionInstallationNumberExtractionFailureReason
    {
        None,
        Exception,
        ErpException
    }
}
