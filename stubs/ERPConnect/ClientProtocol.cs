// Stand-in for ERPConnect.ClientProtocol (ERPConnect, a commercial SAP RFC client, is not served).
namespace ERPConnect
{
    /// <summary>
    /// The RFC library a connection would use; the stand-in keeps it only.
    /// </summary>
    public enum ClientProtocol
    {
        NWRFC,
        RFC
    }
}
