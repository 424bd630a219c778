using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Base
{
    /// <summary>
    /// Immutable version of <see cref="IPackageManagementObject"/>.
    /// </summary>
    public interface IPackageManagementObjectSnapshot : IImmutableObject, ISearchableObject<IImmutableObject>,
        IContraVarianceConvertibleImmutable<IPackageManagementObject>
    {
        #region functions

        /// <summary>
        /// Checks if the content is equal regardless of the ID
        /// </summary>
        /// <param name="obj">Compared object</param>
        bool IsContentEqualWith(IPackageManagementObjectSnapshot obj);
        
        #endregion
    }
}
