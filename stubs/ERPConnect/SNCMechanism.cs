// Stand-in for ERPConnect.SNCMechanism (ERPConnect, a commercial SAP RFC client, is not served).
namespace ERPConnect
{
    /// <summary>
    /// The SNC mechanism of a connection.
    /// </summary>
    public enum SNCMechanism
    {
        Kerberos,
        Ntlm,
        Secude
    }
}
