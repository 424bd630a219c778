/*
 * Converts a fixed date-time range filter to and from a Filter XML element typed DateTimeRangeFix.
 * Each range is a MutableTuple<DateTime> written as a Value element with its own ObjectId, a From
 * child for Item1 and a To child for Item2. Deserialize validates the element and type, creates
 * the filter from its ObjectId and reads the shared fields through FilterXmlParser. It then
 * rebuilds each range in document order.
 */
using System;
using System.Xml.Linq;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using prilaTor.Extensions;
using prilaTor.Helper;

namespace fentaVel.Common.XmlParser
{
    public static class DateTimeRangeFixFilterXmlParser
    {
        public static XElement Serialize(IDateTimeRangeFixFilterSnapshot filter)
        {
            if (filter == null)
            {
                throw new ArgumentException(nameof(Serialize));
            }

            var filterElement = FilterXmlParser.CreateBaseFilterElement(filter, "DateTimeRangeFix");

            filterElement.Add(new XElement("FilterClause", filter.FilterClause.AsString()));

            var valuesElement = new XElement("Values");

            foreach (var value in filter.Values)
            {
                var valueElement = new XElement("Value");

                // Each range has its own ObjectId, separate from the filter's. Deserialize passes
                // it to the MutableTuple constructor, so the range keeps its identity across a
                // round trip.
                valueElement.Add(new XElement("ObjectId", value.ObjectId));
                // XElement writes DateTime content in XML round-trip form, and TextAsDateTime
                // reads it back on the way in.
                valueElement.Add(new XElement("From", value.Item1));
                valueElement.Add(new XElement("To", value.Item2));

                valuesElement.Add(valueElement);
            }

            filterElement.Add(valuesElement);

            return filterElement;
        }

        public static IDateTimeRangeFixFilter Deserialize(XElement filterElement)
        {
            var type = XmlHelper.CheckNotNullAndEqualsName(filterElement, "Filter")
                                .AttributeAsString("Type");

            if (!"DateTimeRangeFix".Equals(type))
            {
                throw new InvalidOperationException("expected type DateTimeRangeFix but was " + type);
            }

            // Creation comes before ReadXmlIntoFilter, which fills the shared fields into this new
            // instance.
            var createdFilter = PackageManagementFactory.DateTimeRangeFixFilter(filterElement.GetUniqueElement("ObjectId").TextAsGuid());

            FilterXmlParser.ReadXmlIntoFilter(filterElement, createdFilter);

            foreach (var valueElement in filterElement.GetUniqueElement("Values").Elements("Value"))
            {
                // The constructor takes only the range's ObjectId. The object initializer then
                // puts From into Item1 and To into Item2, mirroring Serialize.
                createdFilter.Add(new MutableTuple<DateTime>(valueElement.GetUniqueElement("ObjectId").TextAsGuid())
                {
                    Item1 = valueElement.GetUniqueElement("From").TextAsDateTime(),
                    Item2 = valueElement.GetUniqueElement("To").TextAsDateTime()
                });
            }

            return createdFilter;
        }
    }
}
