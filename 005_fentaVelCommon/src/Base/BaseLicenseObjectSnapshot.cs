/*
 * Abstract base for license snapshots; it adds nothing and passes the live license object to the
 * validatable snapshot base.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.License.Interfaces;

namespace fentaVel.Common.Models.License.Base
{
    public abstract class BaseLicenseObjectSnapshot : BaseValidatableObjectSnapshot, ILicenseObjectSnapshot
    {
        protected BaseLicenseObjectSnapshot(ILicenseObject obj) : base(obj) { }
    }
}
