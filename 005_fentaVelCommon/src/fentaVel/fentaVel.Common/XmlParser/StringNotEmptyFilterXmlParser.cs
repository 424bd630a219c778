using System;
using System.Xml.Linq;
using prilaTor.Extensions;
using prilaTor.Helper;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;

namespace fentaVel.Common.XmlParser
{
    /// <summary>
    /// Class with static extension methods to serialize/deserialize different <see cref="IStringNotEmptyFilter"/> from/to <see cref="XElement"/>
    /// </summary>
    public static class StringNotEmptyFilterXmlParser
    {
        #region Serialize

        /// <summary>
        /// Creates a <see cref="XElement"/> based on the snapshot filter.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static XElement Serialize(IStringNotEmptyFilterSnapshot filter)
        {
            if (filter == null)
            {
                throw new ArgumentException("filter");
            }

            return FilterXmlParser.CreateBaseFilterElement(filter, "StringNotEmpty");
        }

        #endregion

        #region Deserialize

        /// <summary>
        /// Creates a <see cref="IStringNotEmptyFilter"/> from a <see cref="XElement"/> named "Filter" with attribute "Type" set to "StringNotEmpty".
        /// </summary>
        /// <param name="filterElement"></param>
        /// <returns></returns>
        public static IStringNotEmptyFilter Deserialize(XElement filterElement)
        {
            var type = XmlHelper.CheckNotNullAndEqualsName(filterElement, "Filter").AttributeAsString("Type");

            if (!"StringNotEmpty".Equals(type))
            {
                throw new InvalidOperationException("expected type StringNotEmpty but was " + type);
            }

            var filter = PackageManagementFactory.StringNotEmptyFilter(filterElement.GetUniqueElement("ObjectId").TextAsGuid());
            FilterXmlParser.ReadXmlIntoFilter(filterElement, filter);

            return filter;
        }

        #endregion
    }
}
