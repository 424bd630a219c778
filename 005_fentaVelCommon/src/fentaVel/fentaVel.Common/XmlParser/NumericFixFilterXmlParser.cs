/*
 * Writes and reads the NumericFix filter kind: the shared Filter header, a FilterClause, and a
 * Values list with one Value child per entry. Reading checks the Type attribute, creates the
 * filter from its ObjectId, takes Name through ReadXmlIntoFilter and parses the clause. It then
 * adds each Value's text to the filter in document order.
 */
using System;
using System.Xml.Linq;
using prilaTor.Extensions;
using prilaTor.Helper;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.XmlParser
{
    public static class NumericFixFilterXmlParser
    {
        public static XElement Serialize(INumericFixFilterSnapshot filter)
        {
            if (filter == null)
            {
                throw new ArgumentException("filter");
            }

            var e = FilterXmlParser.CreateBaseFilterElement(filter, FilterXmlParser.FilterTypeNumericFix);
            e.Add(new XElement(FilterXmlParser.FilterClauseElement, filter.FilterClause.AsString()));
            var values = new XElement(FilterXmlParser.ValuesElement);
            // Each value becomes its own Value element, in enumeration order. An empty collection
            // still produces an empty Values element, which reads back as no values.
            foreach (var it in filter.Values)
            {
                values.Add(new XElement(FilterXmlParser.ValueElement, it));
            }

            e.Add(values);
            return e;
        }

        public static INumericFixFilter Deserialize(XElement filterElement)
        {
            var type = XmlHelper
                .CheckNotNullAndEqualsName(filterElement, FilterXmlParser.FilterElement)
                .AttributeAsString(FilterXmlParser.TypeAttribute);
            if (!FilterXmlParser.FilterTypeNumericFix.Equals(type))
            {
                throw new InvalidOperationException("expected type " + FilterXmlParser.FilterTypeNumericFix + " but was " + type);
            }

            var filter = PackageManagementFactory.NumericFixFilter(filterElement.GetUniqueElement(FilterXmlParser.ObjectIdElement).TextAsGuid());
            FilterXmlParser.ReadXmlIntoFilter(filterElement, filter);
            filter.FilterClause = filterElement.GetUniqueElement(FilterXmlParser.FilterClauseElement).TextAsString().FromStringUnsafe<EFilterClause>(false);
            foreach (var it in filterElement.GetUniqueElement(FilterXmlParser.ValuesElement).Elements(FilterXmlParser.ValueElement))
            {
                // Values reach Add as raw text, not as parsed numbers. For example,
                // <Value>1.5</Value> passes the string "1.5".
                filter.Add(it.TextAsString());
            }

            return filter;
        }
    }
}
