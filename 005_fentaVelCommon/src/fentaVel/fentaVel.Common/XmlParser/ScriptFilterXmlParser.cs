using System;
using System.Xml.Linq;
using prilaTor.Extensions;
using prilaTor.Helper;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;

namespace fentaVel.Common.XmlParser
{
    /// <summary>
    /// Class with static extension methods to serialize/deserialize different <see cref="IScriptFilter"/> from/to <see cref="XElement"/>
    /// </summary>
    public static class ScriptFilterXmlParser
    {
        private const string ScriptElement = "Script";

        #region Serialize

        /// <summary>
        /// Creates a <see cref="XElement"/> based on the snapshot filter.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static XElement Serialize(IScriptFilterSnapshot filter)
        {
            if (filter == null)
            {
                throw new ArgumentException("filter");
            }

            var element = FilterXmlParser.CreateBaseFilterElement(filter, ScriptElement);

            element.Add(new XElement(ScriptElement, filter.Script));

            return element;
        }

        #endregion

        #region Deserialize

        /// <summary>
        /// Creates a <see cref="IScriptFilter"/> from a <see cref="XElement"/> named "Filter" with attribute "Type" set to "Script".
        /// </summary>
        /// <param name="filterElement"></param>
        /// <returns></returns>
        public static IScriptFilter Deserialize(XElement filterElement)
        {
            var type = XmlHelper.CheckNotNullAndEqualsName(filterElement, "Filter").AttributeAsString("Type");

            if (!ScriptElement.Equals(type))
            {
                throw new InvalidOperationException("expected type Script but was " + type);
            }

            var filter = PackageManagementFactory.ScriptFilter(filterElement.GetUniqueElement("ObjectId").TextAsGuid());
            FilterXmlParser.ReadXmlIntoFilter(filterElement, filter);
            filter.IsRequired = filterElement.GetUniqueElement("IsRequired").TextAsBool();
            filter.Script = filterElement.GetUniqueElement(ScriptElement).TextAsString();

            return filter;
        }

        #endregion
    }
}
