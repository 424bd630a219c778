/*
 * Read-only value and description pair for a predefined input filter. It is equatable with its own
 * kind and paired with the mutable IPredefinedInputFilterValueDescription through the generic
 * convertible base interfaces.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Download.Interfaces
{
    public interface IPredefinedInputFilterValueDescriptionSnapshot : IEquatable<IPredefinedInputFilterValueDescriptionSnapshot>, IDownloadObjectSnapshot, IContraVarianceConvertibleImmutable<IPredefinedInputFilterValueDescription>,
        IConvertibleImmutable<IPredefinedInputFilterValueDescriptionSnapshot, IPredefinedInputFilterValueDescription>
    {
        string Value { get; }
        string Description { get; }
    }
}
