using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Settings.Interfaces
{
    /// <summary>
    /// Interface for any immutable settings related object
    /// </summary>
    public interface ISettingsObjectSnapshot : IImmutableObject
    {
    }
}
