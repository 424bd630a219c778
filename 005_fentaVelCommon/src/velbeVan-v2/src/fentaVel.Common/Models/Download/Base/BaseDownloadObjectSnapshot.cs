/*
 * Abstract base for download snapshots; it only forwards the download object to the validatable
 * snapshot base.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Download.Interfaces;

namespace fentaVel.Common.Models.Download.Base {
    internal abstract class BaseDownloadObjectSnapshot : BaseValidatableObjectSnapshot, IDownloadObjectSnapshot  {
        //---
        protected BaseDownloadObjectSnapshot(IDownloadObject obj) : base(obj) {
        }
    }
}
