using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadHistory
{
    /// <summary>
    ///     No file names a value of this enum (its model enum is not part of the sources), so it holds none.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum EDownloadHistoryFieldConstraintDto
    {
    }
}
