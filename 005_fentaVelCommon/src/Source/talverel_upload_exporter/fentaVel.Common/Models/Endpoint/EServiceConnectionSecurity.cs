/*
 * The connection security choice for a service endpoint: None or Transport.
 */
namespace fentaVel.Common.Models.Endpoint
{
    public enum EServiceConnectionSecurity
    {
        None,
        Transport
    }
}
