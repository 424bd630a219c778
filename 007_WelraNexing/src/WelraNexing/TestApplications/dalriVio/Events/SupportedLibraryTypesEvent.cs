/*
 * Event that carries one flag telling receivers whether only the Netweaver library is supported.
 * The constructor sets the flag, and it stays settable afterwards.
 */
namespace dalriVio.Events
{
    public sealed class SupportedLibraryTypesEvent : BaseEvent
    {
        #region Constructors and Destructors

        public SupportedLibraryTypesEvent(bool onlyNetweaverLibrarySupported)
        {
            this.OnlyNetweaverLibrarySupported = onlyNetweaverLibrarySupported;
        }

        #endregion

        #region Public Properties

        public bool OnlyNetweaverLibrarySupported { get; set; }

        #endregion
    }
}
