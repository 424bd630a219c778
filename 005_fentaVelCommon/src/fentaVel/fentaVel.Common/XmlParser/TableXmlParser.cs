/*
 * Converts package tables to and from XML: a Tables element wraps one Table element per table.
 * Each Table element holds the ObjectId, Name, Alias, the SelectMaxFields flag, a Fields list, and
 * the nested filter associations and dependencies, which FilterAssociationXmlParser and
 * DependencyXmlParser handle. The list overloads delegate to the single-table ones in both
 * directions. Reading creates a mutable table from the factory by ObjectId, sets its scalar
 * values, then adds fields, associations and dependencies in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using prilaTor.Extensions;
using prilaTor.Helper;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;

namespace fentaVel.Common.XmlParser
{
    public static class TableXmlParser
    {
        private const string ObjectIdElement = "ObjectId";
        public const string TablesElement = "Tables";
        public const string TableElement = "Table";
        private const string NameElement = "Name";
        private const string AliasElement = "Alias";
        private const string SelectMaxFieldsElement = "SelectMaxFields";
        private const string FieldsElement = "Fields";
        private const string FieldElement = "Field"; 

        #region Serialize 

        /// <summary>
        /// Creates a <see cref="XElement"/> named <see cref="TablesElement"/> from a <see cref="IEnumerable{T}"/> of <see cref="ITableSnapshot"/>
        /// </summary>
        /// <param name="tables"></param>
        /// <returns></returns>
        public static XElement Serialize(IEnumerable<ITableSnapshot> tables)
        {
            // A null sequence throws, while an empty one gives an empty Tables element.
            if (tables == null)
            {
                throw new ArgumentException("tables");
            }

            var tablesElement = new XElement(TablesElement);

            foreach (ITableSnapshot table in tables)
            {
                // A null entry makes the single-table overload throw, which stops the loop and
                // discards the partly built element.
                tablesElement.Add(Serialize(table));
            }

            return tablesElement;
        }

        /// <summary>
        /// Creates a <see cref="XElement"/> based on the snapshot table.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static XElement Serialize(ITableSnapshot table)
        {
            if (table == null)
            {
                throw new ArgumentException("table");
            }

            var tableElement = new XElement(TableElement);
            tableElement.Add(new XElement(ObjectIdElement, table.ObjectId));
            tableElement.Add(new XElement(NameElement, table.Name));
            tableElement.Add(new XElement(AliasElement, table.Alias));
            // A bool written into an XElement becomes "true" or "false", which TextAsBool reads
            // back in DeserializeTable.
            tableElement.Add(new XElement(SelectMaxFieldsElement, table.SelectMaxFields));

            var fieldsElement = new XElement(FieldsElement);

            // Each field becomes its own Field child in enumeration order, and DeserializeTable
            // adds them back in that order.
            foreach (string field in table.Fields)
            {
                fieldsElement.Add(new XElement(FieldElement, field));
            }

            tableElement.Add(fieldsElement);
            // The nested serializers supply the elements that DeserializeTable later finds by the
            // names "FilterAssociations" and "Dependencies".
            tableElement.Add(FilterAssociationXmlParser.Serialize(table.FilterAssociations));
            tableElement.Add(DependencyXmlParser.Serialize(table.Dependencies));

            return tableElement;
        }

        #endregion

        #region Deserialize

        /// <summary>
        /// Creates a <see cref="IEnumerable{T}"/> of <see cref="ITable"/> from a <see cref="XElement"/> with a name equal to <see cref="TablesElement"/>
        /// </summary>
        /// <param name="tablesElement"></param>
        /// <returns></returns>
        public static IEnumerable<ITable> DeserializeTables(XElement tablesElement)
        {
            // Select is lazy, so each enumeration runs DeserializeTable again and calls the
            // factory anew. Parse errors therefore appear while enumerating, not when this method
            // returns.
            return XmlHelper.CheckNotNullAndEqualsName(tablesElement, TablesElement).Elements(TableElement).Select(DeserializeTable);
        }

        /// <summary>
        /// Creates a <see cref="ITable"/> from a <see cref="XElement"/> with a name equal to <see cref="TableElement"/>
        /// </summary>
        /// <param name="tableElement"></param>
        /// <returns></returns>
        public static ITable DeserializeTable(XElement tableElement)
        {
            XmlHelper.CheckNotNullAndEqualsName(tableElement, TableElement);

            // The ObjectId is given to the factory when the table is created, so the table keeps
            // its identity across a round trip.
            var table = PackageManagementFactory.Table(tableElement.GetUniqueElement(ObjectIdElement).TextAsGuid());
            table.Name = tableElement.GetUniqueElement(NameElement).TextAsString();
            table.Alias = tableElement.GetUniqueElement(AliasElement).TextAsString();
            table.SelectMaxFields = tableElement.GetUniqueElement(SelectMaxFieldsElement).TextAsBool();

            foreach (var field in tableElement.GetUniqueElement(FieldsElement).Elements(FieldElement))
            {
                // Fields are added one at a time in document order. An empty Fields element leaves
                // the table with no fields.
                table.Add(field.TextAsString());
            }

            // ToList fully reads the associations before they are added. The literal names here
            // must match the elements that the nested Serialize calls produce, or GetUniqueElement
            // will not find them.
            table.Add(FilterAssociationXmlParser.Deserialize(tableElement.GetUniqueElement("FilterAssociations")).ToList());
            table.Add(DependencyXmlParser.Deserialize(tableElement.GetUniqueElement("Dependencies")).ToList());

            return table;
        }

        #endregion
    }
}
