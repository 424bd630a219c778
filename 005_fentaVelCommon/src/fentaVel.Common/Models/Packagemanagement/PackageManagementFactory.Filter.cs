using System;
using System.Linq;
using fentaVel.Common.Data;
using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Packagemanagement.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;
using fentaVel.Common.Models.Packagemanagement.Validators;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter.Base;
namespace fentaVel.Common.Models.Packagemanagement
{
    /// <summary>
    /// Provides methods to create mutable and immutable filters for the digital anatomy building block.
    /// A mutable object can be converted to its immutable representation at any time. Find the difference between a mutable and an immutable representation below.
    /// - Mutable:      Can be changed with respect to all contained properties.
    /// - Immutable:    Cannot be changed with respect to all contained properties.
    /// </summary>
    public static partial class PackageManagementFactory
    {
        #region Mutable Filter Implementations

        /// <summary>
        /// Mutable interpretation of a <see cref="IPredefinedInputFilter"/>.
        /// </summary>
        private sealed class PredefinedInputFilterImpl : BasePackageManagementObject, IPredefinedInputFilter
        {
            #region Constructors

            public PredefinedInputFilterImpl(Guid objectId) : base(objectId)
            {
                FilterClause = EFilterClause.Equal;
                Scope = EFilterScope.System;
                IsRequired = false;
            }

            public PredefinedInputFilterImpl() : this(Guid.NewGuid())
            {
            }

            internal PredefinedInputFilterImpl(IPredefinedInputFilterSnapshot snapshot) : base(snapshot)
            {
                Name = snapshot.Name;
                DataType = snapshot.DataType;
                Scope = snapshot.Scope;
                IsRequired = snapshot.IsRequired;
                FilterClause = snapshot.FilterClause;
                InputDataTemplateId = snapshot.InputDataTemplateId;
            }

            #endregion // Constructors

            #region IPredefinedInputFilter

            /// <summary>
            /// Gets or sets the name.
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Gets or sets the value type of a filter field.
            /// Note: This type must not be equal but compatible with the value types of
            /// filters in the corresponding <see cref="IPackage"/>s associated tables.
            /// </summary>
            public EFieldDataType DataType { get; set; }

            /// <summary>
            /// Gets or sets the scope.
            /// </summary>
            public EFilterScope Scope { get; }

            /// <summary>
            /// Gets or sets if this filter is required.
            /// </summary>
            public bool IsRequired { get; set; }

            /// <summary>
            /// Gets or sets the <see cref="EFilterClause"/>.
            /// </summary>
            public EFilterClause FilterClause { get; }

            /// <summary>
            /// Gets or sets the input data template id.
            /// </summary>
            public string InputDataTemplateId { get; set; }



            /// <summary>
            /// Gets the object structure of the filter data structure
            /// </summary>
            public EFilterType FilterType => EFilterType.Predefined;

            #endregion // IPredefinedInputFilter

            #region BasePackageManagementObject

            /// <summary>
            /// Accepts an <see cref="IPackageManagementObjectVisitor"/>.
            /// </summary>
            /// <param name="visitor">The <see cref="IPackageManagementObjectVisitor"/> that is accepted.</param>
            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// Validates the values of this object.
            /// </summary>
            public override void Validate()
            {
                PredefinedInputFilterValidator.Validate(this);
            }

            /// <summary>
            /// Converts the mutable object to its immutable representation.
            /// </summary>
            /// <returns>Immutable representation of the <see cref="IPredefinedInputFilter"/>.</returns>
            public IPredefinedInputFilterSnapshot ToImmutable()
            {
                Validate();
                return new PredefinedInputFilterSnapshotImpl(this);
            }

            /// <summary>
            /// Converts the mutable object to its immutable representation.
            /// </summary>
            /// <param name="immutable">Immutable representation of the <see cref="IPredefinedInputFilter"/>.</param>
            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Converts the mutable object to its immutable representation.
            /// </summary>
            /// <param name="immutable">Immutable representation of the <see cref="IPredefinedInputFilter"/>.</param>
            public void ToImmutable(out IFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion // BasePackageManagementObject

            #region IPredefinedInputFilter

            /// <summary>
            /// Converts the mutable object to its immutable representation.
            /// </summary>
            /// <param name="immutable">Immutable representation of the <see cref="IPredefinedInputFilter"/>.</param>
            public void ToImmutable(out IPredefinedInputFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Provides a basic equality checking.
            /// </summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns></returns>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IPredefinedInputFilter);
            }

            public bool Equals(IPredefinedInputFilter obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return "IPredefinedInputFilter[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(FilterType)}={FilterType}," +
                       $"Name={Name}," +
                       $"{nameof(DataType)}={DataType}," +
                       $"{nameof(Scope)}={Scope}," +
                       $"{nameof(IsRequired)}={IsRequired}," +
                       $"{nameof(FilterClause)}={FilterClause}," +
                       $"InputDataTemplateId={InputDataTemplateId}," +
                       "]";
            }

            #endregion // IPredefinedInputFilter
        }

        /// <summary>
        /// Immutable interpretation of a <see cref="INumericRangeFixFilter"/>.
        /// </summary>
        private sealed partial class NumericRangeFixFilterSnapshotImpl : BasePackageManagementFilterSnapshot, INumericRangeFixFilterSnapshot
        {
            #region INumericRangeFixFilterSnapshot

            private bool AreFilterValuesEqualWith(INumericRangeFixFilterSnapshot other)
            {
                if (other == null) throw new ArgumentException(nameof(other));

                if (Values.Count != other.Values.Count) return false;

                foreach (ImmutableTuple<string> value in Values)
                {
                    ImmutableTuple<string> valueFromOther =
                        other.Values.FirstOrDefault(x => x.ObjectId.Equals(value.ObjectId));

                    if (valueFromOther == null) return false;
                    if (!value.Item1.Equals(valueFromOther.Item1) ||
                        !value.Item2.Equals(valueFromOther.Item2)) return false;
                }

                return true;
            }

            #endregion // INumericRangeFixFilterSnapshot

            #region IPackageManagementObject

            public override bool Equals(object obj) =>
                obj != null && Equals(obj as Interfaces.Filter.Base.IFixRangeFilterSnapshot);

            public bool Equals(Interfaces.Filter.Base.IFixRangeFilterSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return "INumericRangeFixFilterSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(FilterType)}={FilterType}," +
                       $"Name={Name}," +
                       $"{nameof(Scope)}={Scope}," +
                       $"{nameof(IsRequired)}={IsRequired}," +
                       $"{nameof(FilterClause)}={FilterClause}," +
                       $"{nameof(Values)}={Values.Count}" +
                       "]";
            }

            #endregion // IPackageManagementObject
        }

        #endregion // Mutable Filter Implementations
    }
}
