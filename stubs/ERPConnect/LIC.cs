// Stand-in for ERPConnect.LIC, the licence entry point of ERPConnect (a commercial SAP RFC client that is not served).
// It keeps the key it is given and checks nothing: the stand-in needs no licence.
namespace ERPConnect
{
    /// <summary>
    /// Takes the ERPConnect licence key.
    /// </summary>
    public static class LIC
    {
        private static string _licenseKey;

        /// <summary>
        /// Keeps <paramref name="licenseKey"/>; nothing is checked.
        /// </summary>
        public static void SetLic(string licenseKey)
        {
            _licenseKey = licenseKey;
        }
    }
}
