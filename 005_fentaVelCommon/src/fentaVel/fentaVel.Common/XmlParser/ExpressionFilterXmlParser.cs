/*
 * Rebuilds an expression filter from a Filter element whose Type attribute must equal the
 * Expression type string; such a filter joins two nested filters under an ExpressionType. The
 * ObjectId child becomes the new filter's id, and FilterXmlParser.ReadXmlIntoFilter then copies
 * the shared Name. Each side sits in its own LeftSide or RightSide child, which wraps one Filter
 * element. That inner element is handed to the caller-supplied nestedDeserializer, so the
 * delegate, not this class, decides which inner filter kinds are accepted and how deep nesting can
 * go.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using prilaTor.Helper;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures;
using prilaTor.Extensions;

namespace fentaVel.Common.XmlParser
{
    public static class ExpressionFilterXmlParser
    {
        /// <summary>
        /// Names the value read by GetTextAsEnum as the filter's ExpressionType.
        /// </summary>
        private const string ExpressionTypeAttribute = "FilterClause";
        private const string LeftSideElement = "LeftSide";
        private const string RightSideElement = "RightSide";
        private const string FieldAttribute = "Field";

        public static IExpressionFilter Deserialize(
            XElement element,
            Func<XElement, IFilter> nestedDeserializer)
        {
            var type = XmlHelper
                .CheckNotNullAndEqualsName(element, FilterXmlParser.FilterElement)
                .AttributeAsString(FilterXmlParser.TypeAttribute);
            if (!FilterXmlParser.FilterTypeExpression.Equals(type))
            {
                throw new InvalidOperationException("Expected type " + FilterXmlParser.FilterTypeExpression + " but was " + type);
            }

            var expressionFilter = PackageManagementFactory.ExpressionFilter(element.GetUniqueElement(FilterXmlParser.ObjectIdElement).TextAsGuid());
            FilterXmlParser.ReadXmlIntoFilter(element, expressionFilter);
            expressionFilter.ExpressionType = XmlHelper.GetTextAsEnum<ExpressionType>(element, ExpressionTypeAttribute);
            // Every deserialized expression gets UseBrackets set to true, whatever the XML
            // contains.
            expressionFilter.UseBrackets = true;
            var leftSide = XmlHelper.GetUniqueElement(element, LeftSideElement);
            var rightSide = XmlHelper.GetUniqueElement(element, RightSideElement);
            var leftFilter = XmlHelper.GetUniqueElement(leftSide, FilterXmlParser.FilterElement);
            var rightFilter = XmlHelper.GetUniqueElement(rightSide, FilterXmlParser.FilterElement);
            // Both fields start as empty strings and change only through the
            // TryGetAttributeAsString callbacks. A side whose Field is not delivered is therefore
            // paired with an empty string.
            var leftField = "";
            var rightField = "";
            XmlHelper.TryGetAttributeAsString(leftSide, FieldAttribute, it => leftField = it);
            XmlHelper.TryGetAttributeAsString(rightSide, FieldAttribute, it => rightField = it);
            // The left side is deserialized before the right one, so if the delegate fails on the
            // left filter, the right filter is never read.
            expressionFilter.LeftSide = new KeyValuePair<IFilter, string>(nestedDeserializer.Invoke(leftFilter), leftField);
            expressionFilter.RightSide = new KeyValuePair<IFilter, string>(nestedDeserializer.Invoke(rightFilter), rightField);
            return expressionFilter;
        }
    }
}
