using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.FileSystem.Interfaces
{
    /// <summary>
    /// Interface for any download directory related object
    /// </summary>
    public interface IDownloadDirectoryObject : IValidatableObject
    {
    }
}
