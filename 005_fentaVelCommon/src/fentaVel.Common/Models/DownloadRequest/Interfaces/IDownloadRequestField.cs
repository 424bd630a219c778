/*
 * Mutable field entry of a download request table, carrying only a settable FieldName beyond its
 * base interfaces. Tables hold these entries in Fields.
 */
using System;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequestField : IEquatable<IDownloadRequestField>, IDownloadRequestObject,
        IContraVarianceConvertibleMutable<IDownloadRequestFieldSnapshot>,
        IConvertibleMutable<IDownloadRequestFieldSnapshot, IDownloadRequestField>
    {
        #region PROPERTIES

        string FieldName { get; set; }

        #endregion
    }
}
