/*
 * Dispatches filter XML in both directions, handing each filter to the type-specific parser that
 * matches it. Serialization turns snapshots into Filter elements and chooses the parser by the
 * snapshot's FilterType enum. Deserialization turns Filter elements back into mutable filters and
 * chooses by the Type attribute string, so both dispatch tables must gain an entry together when a
 * filter kind is added. The type parsers call back into CreateBaseFilterElement to write the
 * common header and into ReadXmlIntoFilter to read the shared Name. They also reuse the public
 * element-name constants, so every filter kind shares one element vocabulary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using prilaTor.Extensions;
using prilaTor.Helper;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.XmlParser
{
    public static class FilterXmlParser
    {
        /// <summary>
        /// These strings are written to and compared against the Type attribute. They must stay
        /// distinct, because DeserializeFilter returns on the first match.
        /// </summary>
        public const string FilterTypeDateTimeFix = "DateTimeFix";
        public const string FilterTypeDateTimeRangeFix = "DateTimeRangeFix";
        public const string FilterTypeInput = "Input";
        public const string FilterTypeNumericFix = "NumericFix";
        public const string FilterTypeNumericRangeFix = "NumericRangeFix";
        public const string FilterTypeSchedule = "Schedule";
        public const string FilterTypePredefined = "Predefined";
        public const string FilterTypeScript = "Script";
        public const string FilterTypeStringFix = "StringFix";
        public const string FilterTypeStringRangeFix = "StringRangeFix";
        public const string FilterTypeStringNotEmpty = "StringNotEmpty";
        public const string FilterTypeStringEmpty = "StringEmpty";
        public const string FilterTypeExpression = "Expression";
        public const string TypeAttribute = "Type";

        public const string ObjectIdElement = "ObjectId";
        public const string FiltersElement = "Filters";
        public const string FilterElement = "Filter";
        private const string NameElement = "Name";
        public const string DataTypeElement = "DataType";
        public const string ScopeElement = "FilterScope";
        public const string IsRequiredElement = "IsRequired";

        /// <summary>
        /// Element names used inside type-specific bodies: FilterClause for the comparison,
        /// Values/Value for listed items, and From/To for range bounds.
        /// </summary>
        public const string FilterClauseElement = "FilterClause";
        public const string ValuesElement = "Values";
        public const string ValueElement = "Value";
        public const string FromElement = "From";
        public const string ToElement = "To";

        public static XElement Serialize(IEnumerable<IFilterSnapshot> filters)
        {
            if (filters == null)
            {
                throw new ArgumentException("filters");
            }

            var e = new XElement(FiltersElement);
            foreach (var filter in filters)
            {
                // Each snapshot becomes one Filter child, in enumeration order. A null entry or an
                // unhandled FilterType aborts the whole call.
                e.Add(Serialize(filter));
            }

            return e;
        }

        private static XElement Serialize(IFilterSnapshot filter)
        {
            if (filter == null)
            {
                throw new ArgumentException("filter");
            }

            // Each case casts to the snapshot interface its parser expects. A snapshot whose
            // FilterType disagrees with the interfaces it implements fails here with
            // InvalidCastException.
            switch (filter.FilterType)
            {
                case EFilterType.DateTimeFix:
                    return DateTimeFixFilterXmlParser.Serialize((IDateTimeFixFilterSnapshot) filter);
                case EFilterType.DateTimeRangeFix:
                    return DateTimeRangeFixFilterXmlParser.Serialize((IDateTimeRangeFixFilterSnapshot) filter);
                case EFilterType.Input:
                    return InputFilterXmlParser.Serialize((IInputFilterSnapshot) filter);
                case EFilterType.NumericFix:
                    return NumericFixFilterXmlParser.Serialize((INumericFixFilterSnapshot) filter);
                case EFilterType.NumericRangeFix:
                    return NumericRangeFixFilterXmlParser.Serialize((INumericRangeFixFilterSnapshot) filter);
                case EFilterType.Schedule:
                    return ScheduleFilterXmlParser.Serialize((IScheduleFilterSnapshot) filter);
                case EFilterType.Predefined:
                    return PredefinedInputFilterXmlParser.Serialize((IPredefinedInputFilterSnapshot)filter);
                case EFilterType.Script:
                    return ScriptFilterXmlParser.Serialize((IScriptFilterSnapshot) filter);
                case EFilterType.StringFix:
                    return StringFixFilterXmlParser.Serialize((IStringFixFilterSnapshot) filter);
                case EFilterType.StringRangeFix:
                    return StringRangeFixFilterXmlParser.Serialize((IStringRangeFixFilterSnapshot) filter);
                case EFilterType.StringNotEmpty:
                    return StringNotEmptyFilterXmlParser.Serialize((IStringNotEmptyFilterSnapshot) filter);
                case EFilterType.StringEmpty:
                    return StringEmptyFilterXmlParser.Serialize((IStringEmptyFilterSnapshot) filter);
                // Any FilterType value without a case above throws an InvalidOperationException
                // that has no message.
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Only children named Filter are selected; other children are ignored. Parsing is deferred
        /// until enumeration and repeats on every pass.
        /// </summary>
        public static IEnumerable<IFilter> Deserialize(XElement filtersElement)
        {
            return XmlHelper.CheckNotNullAndEqualsName(filtersElement, FiltersElement).Elements(FilterElement)
                .Select(DeserializeFilter);
        }

        private static IFilter DeserializeFilter(XElement filterElement)
        {
            // Type is compared with ordinal, case-sensitive equality against each constant in
            // turn. For example, "NumericFix" misses the first three checks and is handled by the
            // fourth, while "numericfix" matches none and falls through to the exception.
            var type = XmlHelper
                .CheckNotNullAndEqualsName(filterElement, FilterElement)
                .AttributeAsString(TypeAttribute);
            if (FilterTypeDateTimeFix.Equals(type))
            {
                return DateTimeFixFilterXmlParser.Deserialize(filterElement);
            }
            if (FilterTypeDateTimeRangeFix.Equals(type))
            {
                return DateTimeRangeFixFilterXmlParser.Deserialize(filterElement);
            }
            if (FilterTypeInput.Equals(type))
            {
                return InputFilterXmlParser.Deserialize(filterElement);
            }
            if (FilterTypeNumericFix.Equals(type))
            {
                return NumericFixFilterXmlParser.Deserialize(filterElement);
            }
            if (FilterTypeNumericRangeFix.Equals(type))
            {
                return NumericRangeFixFilterXmlParser.Deserialize(filterElement);
            }
            if (FilterTypeSchedule.Equals(type))
            {
                return ScheduleFilterXmlParser.Deserialize(filterElement);
            }
            if (FilterTypePredefined.Equals(type))
            {
                return PredefinedInputFilterXmlParser.Deserialize(filterElement);
            }
            if (FilterTypeScript.Equals(type))
            {
                return ScriptFilterXmlParser.Deserialize(filterElement);
            }
            if (FilterTypeStringFix.Equals(type))
            {
                return StringFixFilterXmlParser.Deserialize(filterElement);
            }
            if (FilterTypeStringRangeFix.Equals(type))
            {
                return StringRangeFixFilterXmlParser.Deserialize(filterElement);
            }
            if (FilterTypeStringNotEmpty.Equals(type))
            {
                return StringNotEmptyFilterXmlParser.Deserialize(filterElement);
            }
            if (FilterTypeStringEmpty.Equals(type))
            {
                return StringEmptyFilterXmlParser.Deserialize(filterElement);
            }
            // Every string not matched above ends here, including FilterTypeExpression and a
            // missing type. The message carries the value that was read.
            throw new InvalidOperationException("type " + type + " for filter is not supported");
        }

        /// <summary>
        /// Writes the header that every filter kind starts with: the Type attribute, then ObjectId,
        /// Name, DataType, FilterScope and IsRequired children, in that order. Each type parser
        /// appends its own children after this header.
        /// </summary>
        public static XElement CreateBaseFilterElement(IFilterSnapshot filter, string type)
        {
            if (filter == null)
            {
                throw new ArgumentException("filter");
            }

            // A null, empty or whitespace-only type is rejected, because the Type attribute is
            // what DeserializeFilter dispatches on.
            if (string.IsNullOrWhiteSpace(type))
            {
                throw new ArgumentException(type);
            }

            var e = new XElement(FilterElement);
            e.Add(new XAttribute(TypeAttribute, type));
            e.Add(new XElement(ObjectIdElement, filter.ObjectId));
            e.Add(new XElement(NameElement, filter.Name));
            e.Add(new XElement(DataTypeElement, filter.DataType.AsString()));
            e.Add(new XElement(ScopeElement, filter.Scope.AsString()));
            e.Add(new XElement(IsRequiredElement, filter.IsRequired));
            return e;
        }

        /// <summary>
        /// Read-side counterpart of CreateBaseFilterElement. It checks the element name and copies
        /// only Name; reading DataType, Scope and IsRequired is left to the type parsers that want
        /// them.
        /// </summary>
        public static void ReadXmlIntoFilter(XElement filterElement, IFilterDataStructure filter)
        {
            if (filter == null)
            {
                throw new ArgumentException("filter");
            }

            XmlHelper.CheckNotNullAndEqualsName(filterElement, FilterElement);
            filter.Name = filterElement.GetUniqueElement(NameElement).TextAsString();
        }
    }
}
