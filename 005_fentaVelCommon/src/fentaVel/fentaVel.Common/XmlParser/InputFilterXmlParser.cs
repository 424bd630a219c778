/*
 * Writes and reads the Input filter kind, which is the common Filter header from FilterXmlParser
 * followed by a single FilterClause child. Deserialization first verifies that the Type attribute
 * is Input, then creates the filter from its ObjectId and lets ReadXmlIntoFilter set Name. It then
 * parses DataType, FilterScope, IsRequired and FilterClause itself, converting the enum values
 * from their text with FromStringUnsafe.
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
    public static class InputFilterXmlParser
    {
        public static XElement Serialize(IInputFilterSnapshot filter)
        {
            if (filter == null)
            {
                throw new ArgumentException("filter");
            }

            var e = FilterXmlParser.CreateBaseFilterElement(filter, FilterXmlParser.FilterTypeInput);
            // The clause is written as text through AsString, which is the form
            // FromStringUnsafe<EFilterClause> converts back on read.
            e.Add(new XElement(FilterXmlParser.FilterClauseElement, filter.FilterClause.AsString()));
            return e;
        }

        public static IInputFilter Deserialize(XElement filterElement)
        {
            var type = XmlHelper
                .CheckNotNullAndEqualsName(filterElement, FilterXmlParser.FilterElement)
                .AttributeAsString(FilterXmlParser.TypeAttribute);
            // This check also covers callers that reach Deserialize without going through
            // FilterXmlParser's dispatch. A mismatch throws InvalidOperationException naming both
            // the expected and the actual type.
            if (!FilterXmlParser.FilterTypeInput.Equals(type))
            {
                throw new InvalidOperationException("expected type " + FilterXmlParser.FilterTypeInput + " but was " + type);
            }

            var filter = PackageManagementFactory.InputFilter(filterElement.GetUniqueElement(FilterXmlParser.ObjectIdElement).TextAsGuid());
            FilterXmlParser.ReadXmlIntoFilter(filterElement, filter);
            filter.DataType = filterElement.GetUniqueElement(FilterXmlParser.DataTypeElement).TextAsString().FromStringUnsafe<EFieldDataType>(false);
            filter.Scope = filterElement.GetUniqueElement(FilterXmlParser.ScopeElement).TextAsString().FromStringUnsafe<EFilterScope>(false);
            filter.IsRequired = filterElement.GetUniqueElement(FilterXmlParser.IsRequiredElement).TextAsBool();
            filter.FilterClause = filterElement.GetUniqueElement(FilterXmlParser.FilterClauseElement).TextAsString().FromStringUnsafe<EFilterClause>(false);
            return filter;
        }
    }
}
