/*
 * A mutable predefined input filter template with equality, validation, and conversion to its
 * snapshot. It inherits no PackageDataStructures interface, so it declares TemplateId, Name,
 * Description, and DataType directly, all settable.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces {
    public interface IPredefinedInputFilterTemplate : IEquatable<IPredefinedInputFilterTemplate>, Packagemanagement.Interfaces.Base.IPackageManagementObject, IValidatableObject, IContraVarianceConvertibleMutable<IPredefinedInputFilterTemplateSnapshot>, IConvertibleMutable<IPredefinedInputFilterTemplateSnapshot, IPredefinedInputFilterTemplate> {
        string TemplateId { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        EFieldDataType DataType { get; set; }
    }
}
