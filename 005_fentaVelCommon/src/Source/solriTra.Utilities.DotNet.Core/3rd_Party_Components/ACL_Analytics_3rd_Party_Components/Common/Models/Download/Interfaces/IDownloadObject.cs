using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Download.Interfaces
{
    /// <summary>
    /// Interface for any download related object
    /// </summary>
    public interface IDownloadObject : IValidatableObject
    {
    }
}
