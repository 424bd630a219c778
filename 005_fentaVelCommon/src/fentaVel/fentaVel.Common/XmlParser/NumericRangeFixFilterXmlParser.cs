/*
 * Writes and reads the NumericRangeFix filter kind: the shared Filter header, a FilterClause, and
 * a Values list. Each Value in that list carries its own ObjectId plus From and To bounds. On
 * read, the Type attribute is checked, the filter is created from its ObjectId and Name comes from
 * ReadXmlIntoFilter. Each Value then becomes a MutableTuple<string> keyed by its Guid, with Item1
 * and Item2 holding the bounds as unparsed text.
 */
using System;
using System.Xml.Linq;
using prilaTor.Extensions;
using prilaTor.Helper;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.XmlParser
{
    public static class NumericRangeFixFilterXmlParser

    {
        public static XElement Serialize(INumericRangeFixFilterSnapshot filter)
        {
            if (filter == null)
            {
                throw new ArgumentException("filter");
            }

            var e = FilterXmlParser.CreateBaseFilterElement(filter, FilterXmlParser.FilterTypeNumericRangeFix);
            e.Add(new XElement(FilterXmlParser.FilterClauseElement, filter.FilterClause.AsString()));
            var values = new XElement(FilterXmlParser.ValuesElement);
            foreach (var it in filter.Values)
            {
                // Each range writes its own ObjectId, which deserialization uses to rebuild the
                // tuple with the same Guid. Item1 is written as From and Item2 as To.
                var value = new XElement(FilterXmlParser.ValueElement);
                value.Add(new XElement(FilterXmlParser.ObjectIdElement, it.ObjectId));
                value.Add(new XElement(FilterXmlParser.FromElement, it.Item1));
                value.Add(new XElement(FilterXmlParser.ToElement, it.Item2));
                values.Add(value);
            }

            e.Add(values);
            return e;
        }

        public static INumericRangeFixFilter Deserialize(XElement filterElement)
        {
            var type = XmlHelper
                .CheckNotNullAndEqualsName(filterElement, FilterXmlParser.FilterElement)
                .AttributeAsString(FilterXmlParser.TypeAttribute);
            if (!FilterXmlParser.FilterTypeNumericRangeFix.Equals(type))
            {
                throw new InvalidOperationException("expected type " + FilterXmlParser.FilterTypeNumericRangeFix + " but was " + type);
            }

            var filter = PackageManagementFactory.NumericRangeFixFilter(filterElement.GetUniqueElement(FilterXmlParser.ObjectIdElement).TextAsGuid());
            FilterXmlParser.ReadXmlIntoFilter(filterElement, filter);
            foreach (var it in filterElement.GetUniqueElement(FilterXmlParser.ValuesElement).Elements(FilterXmlParser.ValueElement))
            {
                // The tuple's Guid comes from the Value's ObjectId, and the bounds stay text. For
                // example, <From>10</From><To>20</To> gives Item1 "10" and Item2 "20".
                filter.Add(new MutableTuple<string>(it.GetUniqueElement(FilterXmlParser.ObjectIdElement).TextAsGuid())
                {
                    Item1 = it.GetUniqueElement(FilterXmlParser.FromElement).TextAsString(),
                    Item2 = it.GetUniqueElement(FilterXmlParser.ToElement).TextAsString()
                });
            }

            return filter;
        }
    }
}
