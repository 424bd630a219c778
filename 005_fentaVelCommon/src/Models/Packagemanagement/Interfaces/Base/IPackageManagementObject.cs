using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Base
{
    /// <summary>
    /// Base Interface of a <see cref="FilterPackageFile"/>-Object.
    /// </summary>
    public interface IPackageManagementObject : IValidatableObject, IObject, ISearchableObject<IObject>, IValidatable,
        IContraVarianceConvertibleMutable<IPackageManagementObjectSnapshot>
    {
        #region methods

        /// <summary>
        /// Visitor pattern
        /// </summary>
        /// <param name="visitor"></param>
        void Accept(IPackageManagementObjectVisitor visitor);

        #endregion
    }
}
