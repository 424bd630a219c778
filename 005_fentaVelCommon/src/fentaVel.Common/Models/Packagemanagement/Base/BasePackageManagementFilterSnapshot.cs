using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.Packagemanagement.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Base
{
    internal abstract class BasePackageManagementFilterSnapshot : BasePackageManagementObjectSnapshot, IFilterSnapshot
    {
        protected BasePackageManagementFilterSnapshot(IFilter obj)
            : base(obj)
        {
            Name = obj.Name;
            DataType = obj.DataType;
            Scope = obj.Scope;
            IsRequired = obj.IsRequired;
        }

        /// <inheritdoc cref="IFilterSnapshot.ToMutableObject" />
        public abstract void ToMutableObject(out IFilter mutableObject);

        public string Name { get; }

        public EFieldDataType DataType { get; }

        public EFilterScope Scope { get; }

        public bool IsRequired { get; }

        public abstract EFilterType FilterType { get; }
    }
}
