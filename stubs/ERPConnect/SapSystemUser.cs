// Part of the stand-in for ERPConnect (a commercial SAP RFC client that is not served): a user of the in-memory SAP system.
namespace ERPConnect
{
    /// <summary>
    /// A user of the in-memory SAP system (JSON: { "name", "password" }).
    /// </summary>
    internal sealed class SapSystemUser
    {
        public string Name { get; set; }

        public string Password { get; set; }
    }
}
