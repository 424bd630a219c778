/*
 * Mutable pair of a predefined filter input value and its description text, both strings.
 * IConvertibleMutable pairs it with IPredefinedInputFilterValueDescriptionSnapshot.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Download.Interfaces
{
    public interface IPredefinedInputFilterValueDescription : IEquatable<IPredefinedInputFilterValueDescription>,
                                                              IDownloadObject,
                                                              IConvertibleMutable<IPredefinedInputFilterValueDescriptionSnapshot, IPredefinedInputFilterValueDescription>
    {
        string Value { get; set; }
        string Description { get; set; }
    }
}
