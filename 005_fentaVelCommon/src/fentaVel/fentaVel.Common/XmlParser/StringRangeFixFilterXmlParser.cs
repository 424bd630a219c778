/*
 * Writes a string range filter as a Filter element of type StringRangeFix and reads it back.
 * FilterXmlParser handles the fields shared by all filters. This code adds a FilterClause and a
 * Values list in which each range keeps its own ObjectId plus From and To strings. Reading checks
 * the type, creates the filter from its ObjectId, fills the shared fields and then adds each
 * range.
 */
using System;
using System.Xml.Linq;
using prilaTor.Extensions;
using prilaTor.Helper;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;

namespace fentaVel.Common.XmlParser
{
    /// <summary>
    /// Class with static extension methods to serialize/deserialize different <see cref="IStringRangeFixFilter"/> from/to <see cref="XElement"/>
    /// </summary>
    public static class StringRangeFixFilterXmlParser
    {
        #region Serialize

        /// <summary>
        /// Creates a <see cref="XElement"/> based on the snapshot filter.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static XElement Serialize(IStringRangeFixFilterSnapshot filter)
        {
            if (filter == null)
            {
                throw new ArgumentException("filter");
            }

            // The type string passed here is the one Deserialize compares against, so the two must
            // stay identical.
            var element = FilterXmlParser.CreateBaseFilterElement(filter, "StringRangeFix");

            element.Add(new XElement("FilterClause", filter.FilterClause.AsString()));

            var values = new XElement("Values");

            foreach (var value in filter.Values)
            {
                // Each range becomes one Value element. For example, a range from "A" to "M" gives
                // a Value element containing ObjectId, From "A" and To "M".
                var valueElement = new XElement("Value");

                valueElement.Add(new XElement("ObjectId", value.ObjectId));
                valueElement.Add(new XElement("From", value.Item1));
                valueElement.Add(new XElement("To", value.Item2));

                values.Add(valueElement);
            }

            element.Add(values);

            return element;
        }

        #endregion

        #region Deserialize

        /// <summary>
        /// Creates a <see cref="IStringRangeFixFilter"/> from a <see cref="XElement"/> named "Filter" with attribute "Type" set to "StringRangeFix".
        /// </summary>
        /// <param name="filterElement"></param>
        /// <returns></returns>
        public static IStringRangeFixFilter Deserialize(XElement filterElement)
        {
            var type = XmlHelper.CheckNotNullAndEqualsName(filterElement, "Filter").AttributeAsString("Type");

            // The comparison is ordinal and case-sensitive, so "stringrangefix" or a missing Type
            // attribute causes an InvalidOperationException.
            if (!"StringRangeFix".Equals(type))
            {
                throw new InvalidOperationException("expected type StringRangeFix but was " + type);
            }

            var filter = PackageManagementFactory.StringRangeFixFilter(filterElement.GetUniqueElement("ObjectId").TextAsGuid());
            // The shared fields are filled before any ranges are added.
            FilterXmlParser.ReadXmlIntoFilter(filterElement, filter);

            // The ranges are added through the filter's IValuesCollection view in document order.
            // Each range is recreated with its stored ObjectId, so range identities survive a
            // round trip.
            foreach (var valueElement in filterElement.GetUniqueElement("Values").Elements("Value"))
            {
                ((IValuesCollection<MutableTuple<string>>)filter).Add(new MutableTuple<string>(valueElement.GetUniqueElement("ObjectId").TextAsGuid())
                {
                    Item1 = valueElement.GetUniqueElement("From").TextAsString(),
                    Item2 = valueElement.GetUniqueElement("To").TextAsString(),
                });
            }

            return filter;
        }

        #endregion
    }
}
