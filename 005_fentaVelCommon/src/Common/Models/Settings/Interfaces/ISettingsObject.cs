using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Settings.Interfaces
{
    /// <summary>
    /// Interface for any settings related object
    /// </summary>
    public interface ISettingsObject : IValidatableObject
    {
    }
}
