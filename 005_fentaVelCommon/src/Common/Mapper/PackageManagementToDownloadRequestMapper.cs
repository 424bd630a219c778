using System;
using System.Linq;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.DependencyTransformation;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Extensions;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.DependencyTransformation;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;


namespace fentaVel.Common.Mapper
{
    /// <summary>
    ///     Maps package management models to download request models.
    /// </summary>
    public static class PackageManagementToDownloadRequestMapper
    {
        #region Dependency field associations

        /// <summary>
        ///     Converts to download request model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestDependencyFieldAssociation ToDownloadRequestModel(IDependencyFieldAssociationSnapshot packageModel)
        {
            // The new association gets the source ObjectId. DependencyFieldReference and FieldName
            // are then assigned as they are, with no lookup or check that the reference points
            // anywhere.
            var result = DownloadRequestFactory.DependencyFieldAssociation(packageModel.ObjectId);
            result.DependencyFieldReference = packageModel.DependencyFieldReference;
            result.FieldName = packageModel.FieldName;
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestDependencyFieldAssociation ToDownloadRequestModel(IDependencyFieldAssociation packageModel)
        {
            // Mutable twin of the snapshot overload above. Overload resolution picks it when a
            // collection's element type is IDependencyFieldAssociation, as in the mutable
            // dependency-association converter, so the two families never cross.
            var result = DownloadRequestFactory.DependencyFieldAssociation(packageModel.ObjectId);
            result.DependencyFieldReference = packageModel.DependencyFieldReference;
            result.FieldName = packageModel.FieldName;
            return result;
        }

        #endregion Dependency field associations

        #region Dependency fields

        /// <summary>
        ///     Converts to download request model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException"></exception>
        private static IDownloadRequestDependencyField ToDownloadRequestModel(IDependencyFieldSnapshot packageModel)
        {
            // Copies both field names, then converts the nested Transformation through the
            // transformation dispatcher below. That dispatcher throws InvalidOperationException
            // for a type it does not handle, and the exception surfaces from here and ends the
            // enclosing dependency, table and package conversion.
            var result = DownloadRequestFactory.DependencyField(packageModel.ObjectId);
            result.DependencyFieldName = packageModel.DependencyFieldName;
            result.ResultingFieldName = packageModel.ResultingFieldName;
            // Transformation is read with no null check. A dependency field without one makes the
            // dispatcher's TransformationType access throw NullReferenceException, so every
            // dependency field here needs a transformation.
            result.Transformation = PackageManagementToDownloadRequestMapper.ToDownloadRequestModel(packageModel.Transformation);

            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException"></exception>
        private static IDownloadRequestDependencyField ToDownloadRequestModel(IDependencyField packageModel)
        {
            // Mutable counterpart. Its Transformation property is typed as the mutable
            // IDependencyTransformation, so the mutable dispatcher is chosen at compile time
            // rather than the snapshot one.
            var result = DownloadRequestFactory.DependencyField(packageModel.ObjectId);
            result.DependencyFieldName = packageModel.DependencyFieldName;
            result.ResultingFieldName = packageModel.ResultingFieldName;
            result.Transformation = PackageManagementToDownloadRequestMapper.ToDownloadRequestModel(packageModel.Transformation);

            return result;
        }

        #endregion Dependency fields

        #region Filter association

        /// <summary>
        ///     Converts to download request model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestFilterAssociation ToDownloadRequestModel(IFilterAssociationSnapshot packageModel)
        {
            // Only ObjectId, FilterReference and FieldMapping are taken from the source. Unlike
            // tables, dependencies and packages, no IsActive flag is set on a filter association.
            var result = DownloadRequestFactory.FilterAssociation(packageModel.ObjectId);
            result.FilterReference = packageModel.FilterReference;
            result.FieldMapping = packageModel.FieldMapping;
            return result;
        }

        /// <summary>
        ///     Converts to download request filter association model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestFilterAssociation ToDownloadRequestModel(IFilterAssociation packageModel)
        {
            // Same three values as the snapshot overload, read from the mutable
            // IFilterAssociation.
            var result = DownloadRequestFactory.FilterAssociation(packageModel.ObjectId);
            result.FilterReference = packageModel.FilterReference;
            result.FieldMapping = packageModel.FieldMapping;
            return result;
        }

        #endregion Filter association

        #region Dependency transformation

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException"></exception>
        private static IDownloadRequestDependencyTransformation ToDownloadRequestModel(IDependencyTransformationSnapshot packageModel)
        {
            // Dispatches on TransformationType and downcasts to the concrete interface. The enum
            // value must agree with the object's real type, or the cast throws
            // InvalidCastException. Only Identity and Substring are mapped; any other value leaves
            // the switch without a return.
            switch (packageModel.TransformationType)
            {
                case EDependencyTransformationType.Identity:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IDependencyIdentityTransformationSnapshot) packageModel);

                case EDependencyTransformationType.Substring:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IDependencySubstringTransformationSnapshot) packageModel);
            }

            // Reached for every TransformationType other than the two cases above, including
            // integer values outside the declared enum members.
            throw new InvalidOperationException();
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException"></exception>
        private static IDownloadRequestDependencyTransformation ToDownloadRequestModel(IDependencyTransformation packageModel)
        {
            // Mutable dispatcher with the same two cases and the same cast rule. A
            // TransformationType of Substring on an object that is not an
            // IDependencySubstringTransformation throws InvalidCastException, not the
            // InvalidOperationException below.
            switch (packageModel.TransformationType)
            {
                case EDependencyTransformationType.Identity:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IDependencyIdentityTransformation) packageModel);

                case EDependencyTransformationType.Substring:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IDependencySubstringTransformation) packageModel);
            }

            throw new InvalidOperationException();
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestDependencyIdentityTransformation ToDownloadRequestModel(
            IDependencyIdentityTransformationSnapshot packageModel)
        {
            // Nothing but the ObjectId is read from an identity transformation, so the
            // request-side object is fully defined by the factory call.
            return DownloadRequestFactory.DependencyIdentityTransformation(packageModel.ObjectId);
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestDependencyIdentityTransformation ToDownloadRequestModel(IDependencyIdentityTransformation packageModel)
        {
            // Mutable identity overload; like the snapshot one, it reads only ObjectId.
            return DownloadRequestFactory.DependencyIdentityTransformation(packageModel.ObjectId);
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestDependencySubstringTransformation ToDownloadRequestModel(IDependencySubstringTransformationSnapshot packageModel)
        {
            // Start and Length are copied unchanged with no range check here. For example, Start 3
            // and Length 0 reach the request model exactly as given, and any check on them happens
            // elsewhere.
            var result = DownloadRequestFactory.DependencySubstringTransformation(packageModel.ObjectId);
            result.Start = packageModel.Start;
            result.Length = packageModel.Length;
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestDependencySubstringTransformation ToDownloadRequestModel(IDependencySubstringTransformation packageModel)
        {
            // Mutable substring overload, copying the same two values in the same order.
            var result = DownloadRequestFactory.DependencySubstringTransformation(packageModel.ObjectId);
            result.Start = packageModel.Start;
            result.Length = packageModel.Length;
            return result;
        }

        #endregion Dependency transformation

        #region Filter

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException"></exception>
        private static IDownloadRequestFilter ToDownloadRequestModel(IFilterSnapshot packageModel)
        {
            // Routes each snapshot filter to its concrete converter by FilterType, with a downcast
            // that throws InvalidCastException if the object does not implement the interface that
            // matches its FilterType. Thirteen types are handled here. Predefined maps to the
            // IPredefinedInputFilterSnapshot converter, and Expression goes to the expression
            // converter at the end of the class, which comes back here for its two sides.
            switch (packageModel.FilterType)
            {
                // A return in every case means the throw after the switch runs only when no case
                // label matched.
                case EFilterType.DateTimeFix:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IDateTimeFixFilterSnapshot) packageModel);

                case EFilterType.DateTimeRangeFix:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IDateTimeRangeFixFilterSnapshot) packageModel);

                case EFilterType.Input:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IInputFilterSnapshot) packageModel);

                case EFilterType.NumericFix:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((INumericFixFilterSnapshot) packageModel);

                case EFilterType.NumericRangeFix:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((INumericRangeFixFilterSnapshot) packageModel);

                case EFilterType.Schedule:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IScheduleFilterSnapshot) packageModel);

                case EFilterType.Predefined:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IPredefinedInputFilterSnapshot) packageModel);

                case EFilterType.Script:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IScriptFilterSnapshot) packageModel);

                case EFilterType.StringFix:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IStringFixFilterSnapshot) packageModel);

                case EFilterType.StringRangeFix:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IStringRangeFixFilterSnapshot) packageModel);

                case EFilterType.StringNotEmpty:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IStringNotEmptyFilterSnapshot) packageModel);

                case EFilterType.StringEmpty:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IStringEmptyFilterSnapshot) packageModel);

                case EFilterType.Expression:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IExpressionFilterSnapshot) packageModel);
            }

            // Reached for any FilterType outside the thirteen listed cases.
            throw new InvalidOperationException();
        }

        /// <summary>
        ///     Converts the filter to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException"></exception>
        private static IDownloadRequestFilter ToDownloadRequestModel(IFilter packageModel)
        {
            // Mutable dispatcher. Its switch lists twelve cases, the snapshot set without
            // Expression, and any FilterType outside those twelve falls through to the throw after
            // the switch.
            switch (packageModel.FilterType)
            {
                case EFilterType.DateTimeFix:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IDateTimeFixFilter) packageModel);

                case EFilterType.DateTimeRangeFix:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IDateTimeRangeFixFilter) packageModel);

                case EFilterType.Input:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IInputFilter) packageModel);

                case EFilterType.NumericFix:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((INumericFixFilter) packageModel);

                case EFilterType.NumericRangeFix:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((INumericRangeFixFilter) packageModel);

                case EFilterType.Schedule:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IScheduleFilter) packageModel);

                case EFilterType.Predefined:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IPredefinedInputFilter) packageModel);

                case EFilterType.Script:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IScriptFilter) packageModel);

                case EFilterType.StringFix:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IStringFixFilter) packageModel);

                case EFilterType.StringRangeFix:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IStringRangeFixFilter) packageModel);

                case EFilterType.StringNotEmpty:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IStringNotEmptyFilter) packageModel);

                case EFilterType.StringEmpty:
                    return PackageManagementToDownloadRequestMapper.ToDownloadRequestModel((IStringEmptyFilter) packageModel);
            }

            throw new InvalidOperationException();
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestDateTimeFixFilter ToDownloadRequestModel(IDateTimeFixFilterSnapshot packageModel)
        {
            // Name and FilterClause are copied, then the DateTime values are appended through the
            // IValuesCollection<DateTime> view of the result. That explicit cast is checked at run
            // time and throws InvalidCastException if the factory's object does not implement that
            // interface.
            var result = DownloadRequestFactory.DateTimeFixFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            result.FilterClause = packageModel.FilterClause;
            ((IValuesCollection<DateTime>) result).Add(packageModel.Values);
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestDateTimeFixFilter ToDownloadRequestModel(IDateTimeFixFilter packageModel)
        {
            // Mutable overload: the same three steps, reading Name, FilterClause and Values from
            // IDateTimeFixFilter.
            var result = DownloadRequestFactory.DateTimeFixFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            result.FilterClause = packageModel.FilterClause;
            ((IValuesCollection<DateTime>) result).Add(packageModel.Values);
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestDateTimeRangeFixFilter ToDownloadRequestModel(IDateTimeRangeFixFilterSnapshot packageModel)
        {
            // Each (Item1, Item2) pair in Values becomes a new MutableTuple<DateTime>(Item1,
            // Item2), in source order and with the bounds in their original positions. A pair
            // given as (b, a) stays reversed because nothing sorts or validates it. ToList builds
            // the whole list before Add runs. Name and the pairs are the values set on this
            // filter.
            var result = DownloadRequestFactory.DateTimeRangeFixFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            ((IValuesCollection<MutableTuple<DateTime>>) result).Add(packageModel.Values.Select(x=> new MutableTuple<DateTime>(x.Item1, x.Item2)).ToList());
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestDateTimeRangeFixFilter ToDownloadRequestModel(IDateTimeRangeFixFilter packageModel)
        {
            // Mutable overload with the same pair-to-MutableTuple conversion.
            var result = DownloadRequestFactory.DateTimeRangeFixFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            ((IValuesCollection<MutableTuple<DateTime>>) result).Add(packageModel.Values.Select(x=> new MutableTuple<DateTime>(x.Item1, x.Item2)).ToList());
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException"></exception>
        private static IDownloadRequestInputFilter ToDownloadRequestModel(IInputFilterSnapshot packageModel)
        {
            // Declared without a value. Every case of the switch either assigns it or throws, and
            // that is what satisfies C#'s definite-assignment rule for the property copies after
            // the switch.
            IDownloadRequestInputFilter result;

            // The concrete input-filter kind depends on two things. DataType picks Date, Numeric
            // or String, and FilterClause.IsRangeFilterClause() picks the range or single-value
            // variant, giving six possible factory calls. For example, DataType Numeric with a
            // clause that counts as a range yields InputFilterNumericRange, and Numeric with a
            // non-range clause yields InputFilterNumeric.
            switch (packageModel.DataType)
            {
                case EFieldDataType.Date:
                    if (packageModel.FilterClause.IsRangeFilterClause()) result = DownloadRequestFactory.InputFilterDateRange(packageModel.ObjectId);
                    else result = DownloadRequestFactory.InputFilterDate(packageModel.ObjectId);
                    break;
                case EFieldDataType.Numeric:
                    if (packageModel.FilterClause.IsRangeFilterClause())  result = DownloadRequestFactory.InputFilterNumericRange(packageModel.ObjectId);
                    else result = DownloadRequestFactory.InputFilterNumeric(packageModel.ObjectId);
                    break;
                case EFieldDataType.String:
                    if (packageModel.FilterClause.IsRangeFilterClause()) result = DownloadRequestFactory.InputFilterStringRange(packageModel.ObjectId);
                    else result = DownloadRequestFactory.InputFilterString(packageModel.ObjectId);
                    break;

                // Any other DataType throws before any property is set, so no partly filled input
                // filter is returned.
                default:
                    throw new InvalidOperationException();
            }

            // These four properties belong to IDownloadRequestInputFilter itself. Setting them
            // once after the switch covers all six variants.
            result.Name = packageModel.Name;
            result.FilterClause = packageModel.FilterClause;
            result.Scope = packageModel.Scope;
            result.IsRequired = packageModel.IsRequired;
            return result;
        }

        /// <summary>
        /// Converts to download request model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException"></exception>
        private static IDownloadRequestInputFilter ToDownloadRequestModel(IInputFilter packageModel)
        {
            // Mutable overload, with the same two-way selection on DataType and range clause
            // followed by the same four shared property copies.
            IDownloadRequestInputFilter result;

            switch (packageModel.DataType)
            {
                case EFieldDataType.Date:
                    if (packageModel.FilterClause.IsRangeFilterClause()) result = DownloadRequestFactory.InputFilterDateRange(packageModel.ObjectId);
                    else result = DownloadRequestFactory.InputFilterDate(packageModel.ObjectId);
                    break;
                case EFieldDataType.Numeric:
                    if (packageModel.FilterClause.IsRangeFilterClause()) result = DownloadRequestFactory.InputFilterNumericRange(packageModel.ObjectId);
                    else result = DownloadRequestFactory.InputFilterNumeric(packageModel.ObjectId);
                    break;
                case EFieldDataType.String:
                    if (packageModel.FilterClause.IsRangeFilterClause()) result = DownloadRequestFactory.InputFilterStringRange(packageModel.ObjectId);
                    else result = DownloadRequestFactory.InputFilterString(packageModel.ObjectId);
                    break;

                default:
                    // As in the snapshot version, an unhandled DataType throws before the result
                    // is used.
                    throw new InvalidOperationException();
            }

            result.Name = packageModel.Name;
            result.FilterClause = packageModel.FilterClause;
            result.Scope = packageModel.Scope;
            result.IsRequired = packageModel.IsRequired;
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestNumericFixFilter ToDownloadRequestModel(INumericFixFilterSnapshot packageModel)
        {
            // Numeric fix values are handled as strings. The result is viewed as
            // IValuesCollection<string> and Values is added without parsing, so the text reaches
            // the request model as it stands.
            var result = DownloadRequestFactory.NumericFixFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            result.FilterClause = packageModel.FilterClause;
            ((IValuesCollection<string>) result).Add(packageModel.Values);
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestNumericFixFilter ToDownloadRequestModel(INumericFixFilter packageModel)
        {
            // Mutable overload, copying Name, FilterClause and the string values in the same way.
            var result = DownloadRequestFactory.NumericFixFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            result.FilterClause = packageModel.FilterClause;
            ((IValuesCollection<string>) result).Add(packageModel.Values);
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestNumericRangeFixFilter ToDownloadRequestModel(INumericRangeFixFilterSnapshot packageModel)
        {
            // Uses the same pair conversion as the date-time range filter, but with strings. The
            // pair ("10", "20") becomes MutableTuple<string>("10", "20"), with both bounds kept as
            // text and in their original order.
            var result = DownloadRequestFactory.NumericRangeFixFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            ((IValuesCollection<MutableTuple<string>>)result).Add(packageModel.Values.Select(x => new MutableTuple<string>(x.Item1, x.Item2)).ToList());
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestNumericRangeFixFilter ToDownloadRequestModel(INumericRangeFixFilter packageModel)
        {
            // Mutable overload with the same string pair conversion.
            var result = DownloadRequestFactory.NumericRangeFixFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            ((IValuesCollection<MutableTuple<string>>)result).Add(packageModel.Values.Select(x => new MutableTuple<string>(x.Item1, x.Item2)).ToList());
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestScheduleFilter ToDownloadRequestModel(IScheduleFilterSnapshot packageModel)
        {
            // For a schedule filter only ObjectId, Name and IsRequired are read; no values or
            // clause are taken from the source.
            var result = DownloadRequestFactory.ScheduleFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            result.IsRequired = packageModel.IsRequired;
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestScheduleFilter ToDownloadRequestModel(IScheduleFilter packageModel)
        {
            // Mutable overload, reading the same three values.
            var result = DownloadRequestFactory.ScheduleFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            result.IsRequired = packageModel.IsRequired;
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestPredefinedFilter ToDownloadRequestModel(IPredefinedInputFilterSnapshot packageModel)
        {
            // InputDataTemplateId and DataType are copied as plain values. This mapper does not
            // resolve or load the template the id refers to.
            var result = DownloadRequestFactory.PredefinedFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            result.InputDataTemplateId = packageModel.InputDataTemplateId;
            result.DataType = packageModel.DataType;
            result.IsRequired = packageModel.IsRequired;
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestPredefinedFilter ToDownloadRequestModel(IPredefinedInputFilter packageModel)
        {
            // Mutable overload with the same four copies.
            var result = DownloadRequestFactory.PredefinedFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            result.InputDataTemplateId = packageModel.InputDataTemplateId;
            result.DataType = packageModel.DataType;
            result.IsRequired = packageModel.IsRequired;
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestScriptFilter ToDownloadRequestModel(IScriptFilterSnapshot packageModel)
        {
            // The Script is copied as a value. The mapper neither runs nor inspects it, and
            // IsRequired is carried alongside.
            var result = DownloadRequestFactory.ScriptFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            result.Script = packageModel.Script;
            result.IsRequired = packageModel.IsRequired;
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestScriptFilter ToDownloadRequestModel(IScriptFilter packageModel)
        {
            // Mutable overload, reading the same values.
            var result = DownloadRequestFactory.ScriptFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            result.Script = packageModel.Script;
            result.IsRequired = packageModel.IsRequired;
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestStringFixFilter ToDownloadRequestModel(IStringFixFilterSnapshot packageModel)
        {
            // Same shape as the numeric fix filter: Name, then FilterClause, then the string
            // values appended through the IValuesCollection<string> view.
            var result = DownloadRequestFactory.StringFixFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            result.FilterClause = packageModel.FilterClause;
            ((IValuesCollection<string>) result).Add(packageModel.Values);
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestStringFixFilter ToDownloadRequestModel(IStringFixFilter packageModel)
        {
            // Mutable overload of the string fix conversion.
            var result = DownloadRequestFactory.StringFixFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            result.FilterClause = packageModel.FilterClause;
            ((IValuesCollection<string>) result).Add(packageModel.Values);
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestStringRangeFixFilter ToDownloadRequestModel(IStringRangeFixFilterSnapshot packageModel)
        {
            // Each string pair becomes a MutableTuple<string> with its bounds in source order, and
            // the list is complete before it is added.
            var result = DownloadRequestFactory.StringRangeFixFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            ((IValuesCollection<MutableTuple<string>>) result).Add(packageModel.Values.Select(x => new MutableTuple<string>(x.Item1, x.Item2)).ToList());
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestStringRangeFixFilter ToDownloadRequestModel(IStringRangeFixFilter packageModel)
        {
            // Mutable overload of the string range conversion.
            var result = DownloadRequestFactory.StringRangeFixFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            ((IValuesCollection<MutableTuple<string>>)result).Add(packageModel.Values.Select(x => new MutableTuple<string>(x.Item1, x.Item2)).ToList());
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestStringNotEmptyFilter ToDownloadRequestModel(IStringNotEmptyFilterSnapshot packageModel)
        {
            // Only ObjectId and Name are read from a not-empty filter.
            var result = DownloadRequestFactory.StringNotEmptyFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestStringNotEmptyFilter ToDownloadRequestModel(IStringNotEmptyFilter packageModel)
        {
            // Mutable overload, likewise reading only ObjectId and Name.
            var result = DownloadRequestFactory.StringNotEmptyFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestStringEmptyFilter ToDownloadRequestModel(IStringEmptyFilterSnapshot packageModel)
        {
            // Only ObjectId and Name are read from an empty filter.
            var result = DownloadRequestFactory.StringEmptyFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestStringEmptyFilter ToDownloadRequestModel(IStringEmptyFilter packageModel)
        {
            // Mutable overload, likewise reading only ObjectId and Name.
            var result = DownloadRequestFactory.StringEmptyFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            return result;
        }

        #endregion Filter

        #region Tables

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestTable ToDownloadRequestModel(ITableSnapshot packageModel)
        {
            // IsActive is forced to true because no active flag is read from the source. Name,
            // Alias and SelectMaxFields are then copied directly.
            var result = DownloadRequestFactory.Table(packageModel.ObjectId);
            result.IsActive = true;
            result.Name = packageModel.Name;
            result.Alias = packageModel.Alias;
            result.SelectMaxFields = packageModel.SelectMaxFields;
            // Each field-name string is wrapped in a new field from
            // DownloadRequestFactory.Field(), which takes no ObjectId, and only FieldName is set.
            // Order is kept: Fields ["A", "B"] gives two fields, A then B.
            result.Add(packageModel.Fields.Select(x => { var f = DownloadRequestFactory.Field(); f.FieldName = x; return f; }).ToList());
            // Dependencies are mapped before filter associations. A dependency can lead through
            // its associations back into this table converter, so the mapping recurses until it
            // reaches tables with no dependencies. A table reached along several association paths
            // is converted again on each path.
            result.Add(packageModel.Dependencies.Select(ToDownloadRequestModel).ToList());
            // The method group resolves to the IFilterAssociationSnapshot overload because of the
            // collection's element type, which keeps the snapshot family together.
            result.Add(packageModel.FilterAssociations.Select(ToDownloadRequestModel).ToList());
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException"></exception>
        private static IDownloadRequestTable ToDownloadRequestModel(ITable packageModel)
        {
            // Mutable table overload: the same steps in the same order, with Select picking the
            // mutable dependency and filter-association overloads from the element types.
            var result = DownloadRequestFactory.Table(packageModel.ObjectId);
            result.IsActive = true;
            result.Name = packageModel.Name;
            result.Alias = packageModel.Alias;
            result.SelectMaxFields = packageModel.SelectMaxFields;
            result.Add(packageModel.Fields.Select(x => { var f = DownloadRequestFactory.Field(); f.FieldName = x; return f; }).ToList());
            result.Add(packageModel.Dependencies.Select(ToDownloadRequestModel).ToList());
            result.Add(packageModel.FilterAssociations.Select(ToDownloadRequestModel).ToList());
            return result;
        }

        #endregion Tables

        #region Dependencies

        /// <summary>
        ///     Converts a IDependencySnapshot to a IDownloadRequestDependency.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestDependency ToDownloadRequestModel(IDependencySnapshot packageModel)
        {
            // IsActive is set to true unconditionally, as for tables, dependency associations and
            // packages.
            var result = DownloadRequestFactory.Dependency(packageModel.ObjectId);
            result.IsActive = true;
            result.Name = packageModel.Name;
            result.UseBetween = packageModel.UseBetween;
            result.AutoDetectVariableField = packageModel.AutoDetectVariableField;
            // Dependency fields are converted first, each pulling in its transformation. A
            // transformation type the dispatcher rejects throws here, and because ToList runs
            // before Add, nothing from that list is added before the exception leaves the method.
            result.Add(packageModel.DependencyFields.Select(ToDownloadRequestModel).ToList());
            // Converting each association also converts its target table, and that is where the
            // recursion re-enters the table converter.
            result.Add(packageModel.DependencyAssociations.Select(ToDownloadRequestModel).ToList());

            return result;
        }

        /// <summary>
        ///     Converts a IDependency to a IDownloadRequestDependency.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestDependency ToDownloadRequestModel(IDependency packageModel)
        {
            // Mutable dependency overload with the same property copies and the same
            // field-then-association order.
            var result = DownloadRequestFactory.Dependency(packageModel.ObjectId);
            result.IsActive = true;
            result.Name = packageModel.Name;
            result.UseBetween = packageModel.UseBetween;
            result.AutoDetectVariableField = packageModel.AutoDetectVariableField;
            result.Add(packageModel.DependencyFields.Select(ToDownloadRequestModel).ToList());
            result.Add(packageModel.DependencyAssociations.Select(ToDownloadRequestModel).ToList());

            return result;
        }

        #endregion Dependencies

        #region Dependency associations

        /// <summary>
        ///     Converts to download request model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestDependencyAssociation ToDownloadRequestModel(IDependencyAssociationSnapshot packageModel)
        {
            // The target table is converted and assigned before the field associations are added.
            // The table converter reads its argument's ObjectId with no null check, so an
            // association must have a Table.
            var result = DownloadRequestFactory.DependencyAssociation(packageModel.ObjectId);
            result.IsActive = true;
            result.Table = ToDownloadRequestModel(packageModel.Table);
            result.Add(packageModel.DependencyFieldAssociations.Select(ToDownloadRequestModel).ToList());
            return result;
        }

        /// <summary>
        ///     Converts to download request model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestDependencyAssociation ToDownloadRequestModel(IDependencyAssociation packageModel)
        {
            // Mutable association overload. Its Table is converted by the mutable table overload,
            // which keeps the recursion inside the mutable family.
            var result = DownloadRequestFactory.DependencyAssociation(packageModel.ObjectId);
            result.IsActive = true;
            result.Table = ToDownloadRequestModel(packageModel.Table);
            result.Add(packageModel.DependencyFieldAssociations.Select(ToDownloadRequestModel).ToList());
            return result;
        }

        #endregion Dependency associations

        #region Package

        /// <summary>
        ///     Converts to downloadrequest package.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        public static IDownloadRequestPackageSnapshot ToDownloadRequestPackage(IPackageSnapshot packageModel)
        {
            // The mutable graph is built first and then frozen with ToImmutable, so a caller that
            // passes a snapshot gets a snapshot back. Any exception thrown during the build
            // reaches the caller before ToImmutable is called.
            return ToDownloadRequestModel(packageModel).ToImmutable();
        }

        /// <summary>
        ///     Converts to downloadrequest model.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        private static IDownloadRequestPackage ToDownloadRequestModel(IPackageSnapshot packageModel)
        {
            var result = DownloadRequestFactory.Package(packageModel.ObjectId);
            result.IsActive = true;
            result.Identifier = packageModel.Identifier;
            result.Name = packageModel.Name;
            result.Description = packageModel.Description;
            result.Category = packageModel.Category;
            // Filters go through the snapshot dispatcher, so a filter with an unhandled
            // FilterType, or an input filter with an unhandled DataType, throws and the whole
            // package conversion fails.
            result.Add(packageModel.Filters.Select(ToDownloadRequestModel).ToList());
            result.Add(packageModel.Tables.Select(ToDownloadRequestModel).ToList());
            return result;
        }

        /// <summary>
        ///     Converts to downloadrequest mutablepackage.
        /// </summary>
        /// <param name="packageModel">The package model.</param>
        /// <returns></returns>
        public static IDownloadRequestPackage ToDownloadRequestMutablePackage(IPackage packageModel)
        {
            // Mutable entry point. It builds the package the same way but returns it without
            // calling ToImmutable.
            var result = DownloadRequestFactory.Package(packageModel.ObjectId);
            result.IsActive = true;
            result.Identifier = packageModel.Identifier;
            result.Name = packageModel.Name;
            result.Description = packageModel.Description;
            result.Category = packageModel.Category;
            // Here the filter elements are mutable IFilter, so they go through the mutable
            // dispatcher and its twelve cases.
            result.Add(packageModel.Filters.Select(ToDownloadRequestModel).ToList());
            result.Add(packageModel.Tables.Select(ToDownloadRequestModel).ToList());
            return result;
        }

        #endregion Package


        /// <summary>
        /// Builds an expression filter from two sides. Each side is a KeyValuePair of a filter and
        /// a string, and the same structure appears on the request side.
        /// </summary>
        private static IDownloadRequestExpressionFilter ToDownloadRequestModel(IExpressionFilterSnapshot packageModel)
        {
            // Name, ExpressionType and UseBrackets are copied directly before the sides are built.
            var result = DownloadRequestFactory.DownloadRequestExpressionFilter(packageModel.ObjectId);
            result.Name = packageModel.Name;
            result.ExpressionType = packageModel.ExpressionType;
            result.UseBrackets = packageModel.UseBrackets;
            result.LeftSide = new System.Collections.Generic.KeyValuePair<IDownloadRequestFilter, string>(
                ToDownloadRequestModel(packageModel.LeftSide.Key), packageModel.LeftSide.Value);
            result.RightSide = new System.Collections.Generic.KeyValuePair<IDownloadRequestFilter, string>(
                ToDownloadRequestModel(packageModel.RightSide.Key), packageModel.RightSide.Value);
            return result;
        }
    }
}
