/*
 * SNC credential settings: the mechanism, protection level, partner name, SNC library path, and
 * the SNC user name, own name and password.
 */
namespace fentaVel.SapConnection.Model
{
    public sealed class SapCredentialsDetailsSncInfo : ISapCredentialsDetailsInfo
    {
        #region Mechanism

        /// <summary>
        /// Individual can be stored here but has no ERPConnect mapping, so it throws when
        /// converted.
        /// </summary>
        public ESapCredentialsDetailsSncMechanism Mechanism { get; set; }

        #endregion

        #region QualityOfProtection

        public ESapCredentialsDetailsSncQualityOfProtection QualityOfProtection { get; set; }

        #endregion

        #region PartnerName

        public string PartnerName { get; set; }

        #endregion

        #region LibraryPath

        public string LibraryPath { get; set; }

        #endregion

        #region SncUsername

        public string SncUsername { get; set; }

        #endregion

        #region SncMyName

        public string SncMyName { get; set; }

        #endregion

        #region SncPassword

        public string SncPassword { get; set; }

        #endregion
    }
}
