using System;
using System.Xml.Linq;
using prilaTor.Extensions;
using prilaTor.Helper;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;

namespace fentaVel.Common.XmlParser
{
    /// <summary>
    /// Class with static extension methods to serialize/deserialize different <see cref="IStringEmptyFilter"/> from/to <see cref="XElement"/>
    /// </summary>
    public static class StringEmptyFilterXmlParser
    {
        #region Serialize

        /// <summary>
        /// Creates a <see cref="XElement"/> based on the snapshot filter.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static XElement Serialize(IStringEmptyFilterSnapshot filter)
        {
            if (filter == null)
            {
                throw new ArgumentException("filter");
            }

            return FilterXmlParser.CreateBaseFilterElement(filter, "StringEmpty");
        }

        #endregion

        #region Deserialize

        /// <summary>
        /// Creates a <see cref="IStringEmptyFilter"/> from a <see cref="XElement"/> named "Filter" with attribute "Type" set to "StringEmpty".
        /// </summary>
        /// <param name="filterElement"></param>
        /// <returns></returns>
        public static IStringEmptyFilter Deserialize(XElement filterElement)
        {
            var type = XmlHelper.CheckNotNullAndEqualsName(filterElement, "Filter").AttributeAsString("Type");

            if (!"StringEmpty".Equals(type))
            {
                throw new InvalidOperationException("expected type StringEmpty but was " + type);
            }

            var filter = PackageManagementFactory.StringEmptyFilter(filterElement.GetUniqueElement("ObjectId").TextAsGuid());
            FilterXmlParser.ReadXmlIntoFilter(filterElement, filter);

            return filter;
        }

        #endregion
    }
}
