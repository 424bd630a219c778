// Stand-in for ERPConnect.SNCQualityOfProtection (ERPConnect, a commercial SAP RFC client, is not served).
namespace ERPConnect
{
    /// <summary>
    /// The SNC quality of protection of a connection.
    /// </summary>
    public enum SNCQualityOfProtection
    {
        Authentification,
        Integrity,
        Privacy,
        Maximum
    }
}
