/*
 * Converts a date-time fixed-value filter to and from a Filter XML element whose Type attribute is
 * DateTimeFix. Serialize has FilterXmlParser build the shared base element, then appends the
 * filter clause and one Value child per date. Deserialize checks the element name and type,
 * creates the filter from its ObjectId, lets FilterXmlParser fill the shared fields, and then
 * reads the clause and the dates back in document order.
 */
using System;
using System.Xml.Linq;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures;
using prilaTor.Extensions;
using prilaTor.Helper;

namespace fentaVel.Common.XmlParser
{
    public static class DateTimeFixFilterXmlParser
    {
        public static XElement Serialize(IDateTimeFixFilterSnapshot filter)
        {
            if (filter == null)
            {
                throw new ArgumentException(nameof(filter));
            }

            var filterElement = FilterXmlParser.CreateBaseFilterElement(filter, "DateTimeFix");

            // The clause is written with AsString and read back with
            // FromStringUnsafe<EFilterClause>, so the two conversions must stay paired.
            filterElement.Add(new XElement("FilterClause", filter.FilterClause.AsString()));

            // A Values element is written even when there are no dates, and Deserialize then
            // yields a filter with no values.
            var valuesElement = new XElement("Values");

            foreach (var value in filter.Values)
            {
                valuesElement.Add(new XElement("Value", value));
            }

            filterElement.Add(valuesElement);

            return filterElement;
        }

        public static IDateTimeFixFilter Deserialize(XElement filterElement)
        {
            var type = XmlHelper.CheckNotNullAndEqualsName(filterElement, "Filter")
                                .AttributeAsString("Type");

            // string.Equals is ordinal and case-sensitive, so a Type of "datetimefix" is refused
            // with a message that shows the value found.
            if (!"DateTimeFix".Equals(type))
            {
                throw new InvalidOperationException("expected type DateTimeFix but was " + type);
            }

            // The filter must exist before ReadXmlIntoFilter, which fills the shared fields into
            // the instance created here.
            var createdFilter = PackageManagementFactory.DateTimeFixFilter(filterElement.GetUniqueElement("ObjectId").TextAsGuid());

            FilterXmlParser.ReadXmlIntoFilter(filterElement, createdFilter);

            createdFilter.FilterClause = filterElement.GetUniqueElement("FilterClause")
                                                      .TextAsString()
                                                      .FromStringUnsafe<EFilterClause>();

            // Elements("Value") skips children with other names. The dates are added in the order
            // they appear.
            foreach (var valueElement in filterElement.GetUniqueElement("Values").Elements("Value"))
            {
                createdFilter.Add(valueElement.TextAsDateTime());
            }

            return createdFilter;
        }

    }
}
