/*
 * Abstract base for the read-only snapshot classes. It adds no members and forwards the source
 * object to the validatable snapshot base.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Datasinks.FileSystem.Interfaces;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.FileSystem.Base
{
    public abstract class BaseDownloadDirectoryObjectSnapshot : BaseValidatableObjectSnapshot, IDownloadDirectoryObjectSnapshot 
    {
        protected BaseDownloadDirectoryObjectSnapshot(IObject obj) : base(obj) {}
    }
}
