using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using fentaVel.Common.Data;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Collections;
using fentaVel.Common.Models.Packagemanagement.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces.DependencyTransformation;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;
using fentaVel.Common.Models.Packagemanagement.Validators;

namespace fentaVel.Common.Models.Packagemanagement
{
    /// <summary>
    /// Factory for package management components.
    /// </summary>
    public static partial class PackageManagementFactory
    {
        /// <summary>
        /// Factory method for a a new <see cref="IPackage"/>.
        /// </summary>
        public static IPackage Package()
        {
            return new PackageImpl();
        }

        /// <summary>
        /// Factory method for a a new <see cref="IPackage"/>.
        /// </summary>
        public static IPackage Package(Guid objectId)
        {
            return new PackageImpl(objectId);
        }

        /// <summary>
        /// Factory method for migrating an <see cref="ITable"/>.
        /// </summary>
        public static ITable TableForMigration()
        {
            return TableImpl.TableForMigration();
        }

        /// <summary>
        /// Factory method for a a new <see cref="ITable"/>.
        /// </summary>
        public static ITable Table()
        {
            return new TableImpl();
        }

        /// <summary>
        /// Factory method for a a new <see cref="ITable"/>.
        /// </summary>
        public static ITable Table(Guid objectId)
        {
            return new TableImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IDependency"/>.
        /// </summary>
        public static IDependency Dependency()
        {
            return new DependencyImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IDependency"/>.
        /// </summary>
        public static IDependency Dependency(Guid objectId)
        {
            return new DependencyImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IDependencyField"/>.
        /// </summary>
        public static IDependencyField DependencyField()
        {
            return new DependencyFieldImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IDependencyField"/>.
        /// </summary>
        public static IDependencyField DependencyField(Guid objectId)
        {
            return new DependencyFieldImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IDependencyIdentityTransformation"/>.
        /// </summary>
        public static IDependencyIdentityTransformation DependencyIdentityTransformation()
        {
            return new DependencyIdentityTransformationImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IDependencyIdentityTransformation"/>.
        /// </summary>
        public static IDependencyIdentityTransformation DependencyIdentityTransformation(Guid objectId)
        {
            return new DependencyIdentityTransformationImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IDependencySubstringTransformation"/>.
        /// </summary>
        public static IDependencySubstringTransformation DependencySubstringTransformation()
        {
            return new DependencySubstringTransformationImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IDependencySubstringTransformation"/>.
        /// </summary>
        public static IDependencySubstringTransformation DependencySubstringTransformation(Guid objectId)
        {
            return new DependencySubstringTransformationImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IDependencyAssociation"/>.
        /// </summary>
        public static IDependencyAssociation DependencyAssociation()
        {
            return new DependencyAssociatonImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IDependencyAssociation"/>.
        /// </summary>
        public static IDependencyAssociation DependencyAssociation(Guid objectId)
        {
            return new DependencyAssociatonImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IDependencyFieldAssociation"/>.
        /// </summary>
        public static IDependencyFieldAssociation DependencyFieldAssociation()
        {
            return new DependencyFieldAssociationImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IDependencyFieldAssociation"/>.
        /// </summary>
        public static IDependencyFieldAssociation DependencyFieldAssociation(Guid objectId)
        {
            return new DependencyFieldAssociationImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IFilterAssociation"/>.
        /// </summary>
        public static IFilterAssociation FilterAssociation()
        {
            return new FilterAssociationImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IFilterAssociation"/>.
        /// </summary>
        public static IFilterAssociation FilterAssociation(Guid objectId)
        {
            return new FilterAssociationImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IExpressionFilter"/>.
        /// </summary>
        public static IExpressionFilter ExpressionFilter()
        {
            return new ExpressionFilterImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IExpressionFilter"/>.
        /// </summary>
        public static IExpressionFilter ExpressionFilter(Guid objectId)
        {
            return new ExpressionFilterImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IScheduleFilter"/>.
        /// </summary>
        public static IScheduleFilter ScheduleFilter()
        {
            return new ScheduleFilterImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IScheduleFilter"/>.
        /// </summary>
        public static IScheduleFilter ScheduleFilter(Guid objectId)
        {
            return new ScheduleFilterImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IStringFixFilter"/>.
        /// </summary>
        public static IStringFixFilter StringFixFilter()
        {
            return new StringFixFilterImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IStringFixFilter"/>.
        /// </summary>
        public static IStringFixFilter StringFixFilter(Guid objectId)
        {
            return new StringFixFilterImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IDateTimeFixFilter"/>.
        /// </summary>
        public static IDateTimeFixFilter DateTimeFixFilter()
        {
            return new DateTimeFixFilterImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IDateTimeFixFilter"/>.
        /// </summary>
        public static IDateTimeFixFilter DateTimeFixFilter(Guid objectId)
        {
            return new DateTimeFixFilterImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="INumericFixFilter"/>.
        /// </summary>
        public static INumericFixFilter NumericFixFilter()
        {
            return new NumericFixFilterImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="INumericFixFilter"/>.
        /// </summary>
        public static INumericFixFilter NumericFixFilter(Guid objectId)
        {
            return new NumericFixFilterImpl(objectId);
        }

        /// <summary>
        ///  Factory method for a new <see cref="IStringRangeFixFilter"/>.
        /// </summary>
        public static IStringRangeFixFilter StringRangeFixFilter()
        {
            return new StringRangeFixFilterImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IStringRangeFixFilter"/>.
        /// </summary>
        public static IStringRangeFixFilter StringRangeFixFilter(Guid objectId)
        {
            return new StringRangeFixFilterImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IDateTimeRangeFixFilter"/>.
        /// </summary>
        public static IDateTimeRangeFixFilter DateTimeRangeFixFilter()
        {
            return new DateTimeRangeFixFilterImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IDateTimeRangeFixFilter"/>.
        /// </summary>
        public static IDateTimeRangeFixFilter DateTimeRangeFixFilter(Guid objectId)
        {
            return new DateTimeRangeFixFilterImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="INumericRangeFixFilter"/>.
        /// </summary>
        public static INumericRangeFixFilter NumericRangeFixFilter()
        {
            return new NumericRangeFixFilterImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="INumericRangeFixFilter"/>.
        /// </summary>
        public static INumericRangeFixFilter NumericRangeFixFilter(Guid objectId)
        {
            return new NumericRangeFixFilterImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IInputFilter"/>.
        /// </summary>
        public static IInputFilter InputFilter()
        {
            return new InputFilterImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IInputFilter"/>.
        /// </summary>
        public static IInputFilter InputFilter(Guid objectId)
        {
            return new InputFilterImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IPredefinedInputFilter"/>.
        /// </summary>
        public static IPredefinedInputFilter PredefinedInputFilter()
        {
            return new PredefinedInputFilterImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IPredefinedInputFilter"/>.
        /// </summary>
        public static IPredefinedInputFilter PredefinedInputFilter(Guid objectId)
        {
            return new PredefinedInputFilterImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IScriptFilter"/>.
        /// </summary>
        public static IScriptFilter ScriptFilter()
        {
            return new ScriptFilterImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IScriptFilter"/>.
        /// </summary>
        public static IScriptFilter ScriptFilter(Guid objectId)
        {
            return new ScriptFilterImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IStringEmptyFilter"/>.
        /// </summary>
        public static IStringEmptyFilter StringEmptyFilter()
        {
            return new StringEmptyFilterImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IStringEmptyFilter"/>.
        /// </summary>
        public static IStringEmptyFilter StringEmptyFilter(Guid objectId)
        {
            return new StringEmptyFilterImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IStringNotEmptyFilter"/>.
        /// </summary>
        public static IStringNotEmptyFilter StringNotEmptyFilter()
        {
            return new StringNotEmptyFilterImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IStringNotEmptyFilter"/>.
        /// </summary>
        public static IStringNotEmptyFilter StringNotEmptyFilter(Guid objectId)
        {
            return new StringNotEmptyFilterImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IPredefinedInputFilterTemplate"/>.
        /// </summary>
        public static IPredefinedInputFilterTemplate PredefinedInputFilterTemplate()
        {
            return new PredefinedInputFilterTemplateImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IPredefinedInputFilterTemplate"/>.
        /// </summary>
        public static IPredefinedInputFilterTemplate PredefinedInputFilterTemplate(Guid objectId)
        {
            return new PredefinedInputFilterTemplateImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IPredefinedInputFilterTemplateDownloadInformation"/>.
        /// </summary>
        public static IPredefinedInputFilterTemplateDownloadInformation PredefinedInputFilterTemplateDownloadInformation()
        {
            return new PredefinedInputFilterTemplateDownloadInformationImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IPredefinedInputFilterTemplateDownloadInformation"/>.
        /// </summary>
        public static IPredefinedInputFilterTemplateDownloadInformation PredefinedInputFilterTemplateDownloadInformation(Guid objectId)
        {
            return new PredefinedInputFilterTemplateDownloadInformationImpl(objectId);
        }

        /// <summary>
        /// Factory method for a new <see cref="IPredefinedInputFilterTemplateDownloadInformationTable"/>.
        /// </summary>
        public static IPredefinedInputFilterTemplateDownloadInformationTable PredefinedInputFilterTemplateDownloadInformationTable()
        {
            return new PredefinedInputFilterTemplateDownloadInformationTableImpl();
        }

        /// <summary>
        /// Factory method for a new <see cref="IPredefinedInputFilterTemplateDownloadInformationTable"/>.
        /// </summary>
        public static IPredefinedInputFilterTemplateDownloadInformationTable PredefinedInputFilterTemplateDownloadInformationTable(Guid objectId)
        {
            return new PredefinedInputFilterTemplateDownloadInformationTableImpl(objectId);
        }


        #region DateTimeFixFilter

        private sealed class DateTimeFixFilterImpl : BasePackageManagementObject, IDateTimeFixFilter
        {

            public DateTimeFixFilterImpl(Guid objectId) : base(objectId)
            {
                Scope = EFilterScope.Global;
                DataType = EFieldDataType.Date;
                IsRequired = true;
            }

            public DateTimeFixFilterImpl() : this(Guid.NewGuid())
            {
            }
            internal DateTimeFixFilterImpl(Interfaces.Filter.IDateTimeFixFilterSnapshot snapshot) : base(snapshot)
            {
                Name = snapshot.Name;
                DataType = snapshot.DataType;
                Scope = snapshot.Scope;
                IsRequired = snapshot.IsRequired;
                FilterClause = snapshot.FilterClause;
                FilterValues.Add(snapshot.Values);
            }

            #region IDateTimeFixFilter

            public string Name { get; set; }

            public EFieldDataType DataType { get; }

            public EFilterScope Scope { get; }

            public bool IsRequired { get; }

            public EFilterClause FilterClause { get; set; }

            public ReadOnlyCollection<DateTime> Values => FilterValues.Values;
            
            private DateTimeFilterValuesCollection FilterValues { get; } = new DateTimeFilterValuesCollection();

            #endregion

            public EFilterType FilterType => EFilterType.DateTimeFix;

            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit(this);
            }
            public void Add(DateTime value)
            {
                FilterValues.Add(value);
            }

            public void Add(IList<DateTime> values)
            {
                FilterValues.Add(values);
            }

            public void AddStable(DateTime value)
            {
                FilterValues.AddStable(value);
            }

            public void AddStable(IList<DateTime> values)
            {
                FilterValues.AddStable(values);
            }

            public void InsertAt(int index, DateTime value)
            {
                FilterValues.InsertAt(index, value);
            }

            public void Remove(DateTime value)
            {
                FilterValues.Remove(value);
            }

            public void Remove(IList<DateTime> values)
            {
                FilterValues.Remove(values);
            }

            public void RemoveAt(int index)
            {
                FilterValues.RemoveAt(index);
            }

            public void Clear()
            {
                FilterValues.Clear();
            }

            public override void Validate()
            {
                DateTimeFixFilterValidator.Validate(this);
            }



            #region Conversion

            public IDateTimeFixFilterSnapshot ToImmutable()
            {
                Validate();
                return new DateTimeFixFitlerSnapshotImpl(this);
            }

            #region IContraVarianceMutable

            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IFixFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IDateTimeFixFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }
            #endregion
            #endregion
          

            #region IEquatable

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as Interfaces.Filter.Base.IFixFilter);
            }

            public bool Equals(IFixFilter obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region ToString

            public override string ToString()
            {
                return nameof(IDateTimeFixFilter) + '[' +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(FilterType)}={FilterType}," +
                       $"{nameof(Name)}={Name}," +
                       $"{nameof(DataType)}={DataType}," +
                       $"{nameof(Scope)}={Scope}," +
                       $"{nameof(IsRequired)}={IsRequired}," +
                       $"{nameof(FilterClause)}={FilterClause}," +
                       $"{nameof(Values)}={Values.Count}" +
                       ']';
            }

            #endregion
        }

        private sealed class DateTimeFixFitlerSnapshotImpl : BasePackageManagementFilterSnapshot, IDateTimeFixFilterSnapshot
        {

            internal DateTimeFixFitlerSnapshotImpl(IDateTimeFixFilter fixFilter) : base(fixFilter)
            {
                FilterClause = fixFilter.FilterClause;
                Values = new ReadOnlyCollection<DateTime>(fixFilter.Values);
            }
            #region IDateTimeFixFilter

            public EFilterClause FilterClause { get; }


            public ReadOnlyCollection<DateTime> Values { get; }

            #endregion

            public override EFilterType FilterType => EFilterType.DateTimeFix;

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit(this);
            }
            #region AsOpen

            public IDateTimeFixFilter ToMutableObject()
            {
                return new DateTimeFixFilterImpl(this);
            }


            #region IContraVarianceOpen

            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override void ToMutableObject(out IFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IFixFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IDateTimeFixFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }
            #endregion
            #endregion
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                return obj is IDateTimeFixFilterSnapshot dateTimeFixFilter && ArePropertiesContentEqualWith(dateTimeFixFilter) &&
                       AreFilterValuesEqualWith(dateTimeFixFilter);
            }

            #region Helper

            private bool ArePropertiesContentEqualWith(IDateTimeFixFilterSnapshot other)
            {
                if (other == null) throw new ArgumentException(nameof(other));
                return ObjectId.Equals(other.ObjectId) &&
                       Name.Equals(other.Name) &&
                       DataType.Equals(other.DataType) &&
                       Scope.Equals(other.Scope) &&
                       IsRequired == other.IsRequired &&
                       FilterClause.Equals(other.FilterClause);
            }

            private bool AreFilterValuesEqualWith(IDateTimeFixFilterSnapshot other)
            {
                if (other == null) throw new ArgumentException(nameof(other));
                if (Values.Count != other.Values.Count) return false;
                return Values.All(x => other.Values.Contains(x));
            }
            #endregion


            #region IEquatable
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as Interfaces.Filter.Base.IFixFilterSnapshot);
            }

            public bool Equals(IFixFilterSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }
            #endregion
            #region ToString

            public override string ToString()
            {
                return nameof(IDateTimeFixFilterSnapshot) + '[' +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(FilterType)}={FilterType}," +
                       $"{nameof(Name)}={Name}," +
                       $"{nameof(DataType)}={DataType}," +
                       $"{nameof(Scope)}={Scope}," +
                       $"{nameof(IsRequired)}={IsRequired}," +
                       $"{nameof(FilterClause)}={FilterClause}," +
                       $"{nameof(Values)}={Values.Count}" +
                       ']';
            }

            #endregion
        }
        #endregion

        #region DateTimeRangeFixFilter

        private sealed partial class DateTimeRangeFixFilterImpl : BasePackageManagementObject, IDateTimeRangeFixFilter
        {

            public DateTimeRangeFixFilterImpl(Guid objectId) : base(objectId)
            {
                Scope = EFilterScope.Global;
                DataType = EFieldDataType.Date;
                FilterClause = EFilterClause.Between;
                IsRequired = true;
            }

            public DateTimeRangeFixFilterImpl() : this(Guid.NewGuid())
            {
            } 

            internal DateTimeRangeFixFilterImpl(IDateTimeRangeFixFilterSnapshot snapshot) : base(snapshot)
            {
                Name = snapshot.Name;
                Scope = snapshot.Scope;
                DataType = snapshot.DataType;
                IsRequired = snapshot.IsRequired;
                FilterClause = snapshot.FilterClause;
                FilterValues.Add(snapshot.Values.Select(x=>new MutableTuple<DateTime>(x)).ToList());
            }

            #region IDateTimeRangeFixFilter

            public string Name { get; set; }

            public EFilterScope Scope { get; }

            public EFieldDataType DataType { get; }

            public bool IsRequired { get; }

            private DateTimeRangeFilterValuesCollection FilterValues { get; } = new DateTimeRangeFilterValuesCollection();
            #endregion


        }
        #endregion
    }
}
