/*
 * Read-only form of the described filter values result: template id, data type and description
 * snapshots, all get-only. It differs from the mutable interface in having no Add methods and in
 * holding description snapshots rather than mutable descriptions.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.Models.Download.Interfaces
{
    public interface IPredefinedInputFilterValuesDescriptionResultSnapshot : IEquatable<IPredefinedInputFilterValuesDescriptionResultSnapshot>, IDownloadObjectSnapshot, IContraVarianceConvertibleImmutable<IPredefinedInputFilterValuesDescriptionResult>,
        IConvertibleImmutable<IPredefinedInputFilterValuesDescriptionResultSnapshot, IPredefinedInputFilterValuesDescriptionResult>
    {
        string TemplateId { get; }
        EFieldDataType DataType { get; }
        ReadOnlyCollection<IPredefinedInputFilterValueDescriptionSnapshot> FilterValues { get; }
    }
}
