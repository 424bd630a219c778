using System;
using System.Xml.Linq;
using prilaTor.Extensions;
using prilaTor.Helper;
using fentaVel.Common.Models;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;

namespace fentaVel.Common.XmlParser
{
    /// <summary>
    /// Class with static extension methods to serialize/deserialize different <see cref="IPredefinedInputFilter"/> from/to <see cref="XElement"/>
    /// </summary>
    public static class PredefinedInputFilterXmlParser
    {
        private const string InputDataTemplateIdElement = "ImputDataTemplateId";

        #region Serialize

        /// <summary>
        /// Creates a <see cref="XElement"/> based on the snapshot filter. The template id is written to the unique element named by <see cref="InputDataTemplateIdElement"/>, equaling the result of <see cref="IPredefinedInputFilter.InputDataTemplateId"/>
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static XElement Serialize(IPredefinedInputFilterSnapshot filter)
        {
            if (filter == null)
            {
                throw new ArgumentException("filter");
            }

            var element = FilterXmlParser.CreateBaseFilterElement(filter, "Predefined");

            element.Add(new XElement("FilterClause", filter.FilterClause.AsString()));
            element.Add(new XElement(InputDataTemplateIdElement, filter.InputDataTemplateId));

            return element;
        }

        #endregion

        #region Deserialize

        /// <summary>
        /// Creates a <see cref="IPredefinedInputFilter"/> from a <see cref="XElement"/> named "Filter" with attribute "Type" set to "Predefined". The InputDataTemplateId will be read from the unique element named by <see cref="InputDataTemplateIdElement"/>.
        /// </summary>
        /// <param name="filterElement"></param>
        /// <returns></returns>
        public static IPredefinedInputFilter Deserialize(XElement filterElement)
        {
            var type = XmlHelper.CheckNotNullAndEqualsName(filterElement, "Filter").AttributeAsString("Type");

            if (!"Predefined".Equals(type))
            {
                throw new InvalidOperationException("expected type Predefined but was " + type);
            }

            var filter = PackageManagementFactory.PredefinedInputFilter(filterElement.GetUniqueElement("ObjectId").TextAsGuid());
            FilterXmlParser.ReadXmlIntoFilter(filterElement, filter);
            filter.DataType = filterElement.GetUniqueElement("DataType").TextAsString().FromStringUnsafe<Models.PackageDataStructures.EFieldDataType>(false);
            filter.IsRequired = filterElement.GetUniqueElement("IsRequired").TextAsBool();
            filter.InputDataTemplateId = filterElement.GetUniqueElement(InputDataTemplateIdElement).TextAsString();

            return filter;
        }

        #endregion
    }
}
