/*
 * Read-only form of the string filter values result. Its FilterValues keeps the same string
 * element type as the mutable interface. Apart from the base interfaces, the missing setters and
 * Add methods are what separate the two contracts.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.Models.Download.Interfaces
{
    public interface IPredefinedInputFilterValuesResultSnapshot : IEquatable<IPredefinedInputFilterValuesResultSnapshot>, IDownloadObjectSnapshot, IContraVarianceConvertibleImmutable<IPredefinedInputFilterValuesResult>,
        IConvertibleImmutable<IPredefinedInputFilterValuesResultSnapshot, IPredefinedInputFilterValuesResult>
    {
        string TemplateId { get; }
        EFieldDataType DataType { get; }
        ReadOnlyCollection<string> FilterValues { get; }
    }
}
