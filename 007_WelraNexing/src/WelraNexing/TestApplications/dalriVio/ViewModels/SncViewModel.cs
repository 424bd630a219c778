/*
 * Holds SNC settings as settable properties with no validation; Mechanism starts as Kerberos5 and
 * QualityOfProtection as Authentification, because both enums begin at 0, and every string starts
 * null.
 */
namespace dalriVio.ViewModels
{
    public sealed class SncViewModel
    {
        #region Public Properties

        public ESncMechanism Mechanism { get; set; }

        public ESncQualityOfProtection QualityOfProtection { get; set; }

        public string PartnerName { get; set; }

        public string LibraryPath { get; set; }

        public string SncUsername { get; set; }

        public string SncPassword { get; set; }

        public string SncMyName { get; set; }

        #endregion
    }
}
