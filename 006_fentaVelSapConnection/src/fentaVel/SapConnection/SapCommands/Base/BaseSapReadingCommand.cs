/*
 * Base for commands that read from SAP. Besides the connection handled by BaseSapCommand, it
 * requires extended connection info, rejects null with ArgumentException, and exposes the info to
 * subclasses.
 */
using fentaVel.SapConnection.Model;

namespace fentaVel.SapConnection.SapCommands.Base
{
    public abstract class BaseSapReadingCommand : BaseSapCommand
    {
        protected BaseSapReadingCommand(ERPConnect.R3Connection sapConnection, ExtendedSapConnectionInfo extendedSapConnectionInfo) : base(sapConnection)
        {
            ExtendedSapConnectionInfo = extendedSapConnectionInfo ?? throw new System.ArgumentException(nameof(extendedSapConnectionInfo));
        }

        #region ExtendedSapConnectionInfo

        protected ExtendedSapConnectionInfo ExtendedSapConnectionInfo { get; }

        #endregion
    }
}
