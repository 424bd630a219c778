using System;
using System.Xml.Linq;
using prilaTor.Extensions;
using prilaTor.Helper;
using fentaVel.Common.Models;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;

namespace fentaVel.Common.XmlParser
{
    /// <summary>
    /// Class with static extension methods to serialize/deserialize different <see cref="IStringFixFilter"/> from/to <see cref="XElement"/>
    /// </summary>
    public static class StringFixFilterXmlParser
    {
        #region Serialize

        /// <summary>
        /// Creates a <see cref="XElement"/> based on the snapshot filter.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static XElement Serialize(IStringFixFilterSnapshot filter)
        {
            if (filter == null)
            {
                throw new ArgumentException("filter");
            }

            var element = FilterXmlParser.CreateBaseFilterElement(filter, "StringFix");

            element.Add(new XElement("FilterClause", filter.FilterClause.AsString()));

            var values = new XElement("Values");

            foreach (var value in filter.Values)
            {
                values.Add(new XElement("Value", value));
            }

            element.Add(values);

            return element;
        }

        #endregion

        #region Deserialize

        /// <summary>
        /// Creates a <see cref="IStringFixFilter"/> from a <see cref="XElement"/> named "Filter" with attribute "Type" set to "StringFix".
        /// </summary>
        /// <param name="filterElement"></param>
        /// <returns></returns>
        public static IStringFixFilter Deserialize(XElement filterElement)
        {
            var type = XmlHelper.CheckNotNullAndEqualsName(filterElement, "Filter").AttributeAsString("Type");

            if (!"StringFix".Equals(type))
            {
                throw new InvalidOperationException("expected type StringFix but was " + type);
            }

            var filter = PackageManagementFactory.StringFixFilter(filterElement.GetUniqueElement("ObjectId").TextAsGuid());
            FilterXmlParser.ReadXmlIntoFilter(filterElement, filter);
            filter.FilterClause = filterElement.GetUniqueElement("FilterClause").TextAsString().FromStringUnsafe<Models.PackageDataStructures.EFilterClause>(false);

            foreach (var valueElement in filterElement.GetUniqueElement("Values").Elements("Value"))
            {
                ((IValuesCollection<string>)filter).Add(valueElement.TextAsString());
            }

            return filter;
        }

        #endregion
    }
}
