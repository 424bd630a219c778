using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Download.Interfaces
{
    /// <summary>
    /// Interface for any immutable download related object
    /// </summary>
    public interface IDownloadObjectSnapshot : IImmutableObject
    {
    }
}
