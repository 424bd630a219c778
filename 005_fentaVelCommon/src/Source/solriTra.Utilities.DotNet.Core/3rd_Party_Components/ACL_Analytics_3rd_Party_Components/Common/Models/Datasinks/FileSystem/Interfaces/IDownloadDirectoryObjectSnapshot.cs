using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.FileSystem.Interfaces
{
    /// <summary>
    /// Interface for any immutable download directory related object
    /// </summary>
    public interface IDownloadDirectoryObjectSnapshot : IImmutableObject
    {
    }
}
