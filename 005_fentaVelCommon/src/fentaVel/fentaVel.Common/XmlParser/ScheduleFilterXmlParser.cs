using System;
using System.Xml.Linq;
using prilaTor.Extensions;
using prilaTor.Helper;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;

namespace fentaVel.Common.XmlParser
{
    /// <summary>
    /// Class with static extension methods to serialize/deserialize different <see cref="IScheduleFilter"/> from/to <see cref="XElement"/>
    /// </summary>
    public static class ScheduleFilterXmlParser
    {
        #region Serialize

        /// <summary>
        /// Creates a <see cref="XElement"/> based on the snapshot filter.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static XElement Serialize(IScheduleFilterSnapshot filter)
        {
            if (filter == null)
            {
                throw new ArgumentException("filter");
            }

            var element = FilterXmlParser.CreateBaseFilterElement(filter, "Schedule");

            element.Add(new XElement("FilterClause", filter.FilterClause.AsString()));

            return element;
        }

        #endregion

        #region Deserialize

        /// <summary>
        /// Creates a <see cref="IScheduleFilter"/> from a <see cref="XElement"/> named "Filter" with attribute "Type" set to "Schedule".
        /// </summary>
        /// <param name="filterElement"></param>
        /// <returns></returns>
        public static IScheduleFilter Deserialize(XElement filterElement)
        {
            var type = XmlHelper.CheckNotNullAndEqualsName(filterElement, "Filter").AttributeAsString("Type");

            if (!"Schedule".Equals(type))
            {
                throw new InvalidOperationException("expected type Schedule but was " + type);
            }

            var filter = PackageManagementFactory.ScheduleFilter(filterElement.GetUniqueElement("ObjectId").TextAsGuid());
            FilterXmlParser.ReadXmlIntoFilter(filterElement, filter);
            filter.IsRequired = filterElement.GetUniqueElement("IsRequired").TextAsBool();

            return filter;
        }

        #endregion
    }
}
