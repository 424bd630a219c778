/*
 * Converts dependency associations to and from an XML DependencyAssociations container that holds
 * one DependencyAssociation element per item. Each item carries its ObjectId, a nested list of
 * field associations handled by DependencyFieldAssociationXmlParser, and a table handled by
 * TableXmlParser. Deserialize validates the container name and returns a deferred sequence. Each
 * association is built through PackageManagementFactory from its ObjectId, and then its field
 * associations and table are attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using prilaTor.Extensions;
using prilaTor.Helper;

namespace fentaVel.Common.XmlParser
{
    public static class DependencyAssociationXmlParser
    {
        private const string ObjectIdElement = "ObjectId";

        /// <summary>
        /// DependencyXmlParser looks up its child by this same literal text, so renaming this
        /// breaks reading unless that literal changes too.
        /// </summary>
        public const string DependencyAssociationsElement = "DependencyAssociations";

        private const string DependencyAssociationElement = "DependencyAssociation";

        public static XElement Serialize(IEnumerable<IDependencyAssociationSnapshot> dependencyAssociations)
        {
            if (dependencyAssociations == null)
            {
                throw new ArgumentException(nameof(dependencyAssociations));
            }

            var dependencyElement = new XElement(DependencyAssociationsElement);

            foreach (var dependency in dependencyAssociations)
            {
                // A null entry makes the private overload throw ArgumentException, which abandons
                // the whole container.
                dependencyElement.Add(Serialize(dependency));
            }

            return dependencyElement;
        }

        private static XElement Serialize(IDependencyAssociationSnapshot dependencyAssociation)
        {
            if (dependencyAssociation == null)
            {
                throw new ArgumentException(nameof(dependencyAssociation));
            }

            var dependencyElement = new XElement(DependencyAssociationElement);

            dependencyElement.Add(new XElement(ObjectIdElement, dependencyAssociation.ObjectId));

            dependencyElement.Add(DependencyFieldAssociationXmlParser.Serialize(dependencyAssociation
                                                                                    .DependencyFieldAssociations));

            dependencyElement.Add(TableXmlParser.Serialize(dependencyAssociation.Table));

            return dependencyElement;
        }

        /// <summary>
        /// Select is deferred: child elements are checked and objects are created only when the
        /// result is enumerated. Each new enumeration creates a fresh set, so callers materialise
        /// the result once, as DependencyXmlParser does with ToList.
        /// </summary>
        public static IEnumerable<IDependencyAssociation> Deserialize(XElement dependencyAssociationsElement)
        {
            return XmlHelper.CheckNotNullAndEqualsName(dependencyAssociationsElement, DependencyAssociationsElement)
                            .Elements(DependencyAssociationElement)
                            .Select(DeserializeDependencyAssociation);
        }

        private static IDependencyAssociation DeserializeDependencyAssociation(XElement dependencyAssociationElement)
        {
            XmlHelper.CheckNotNullAndEqualsName(dependencyAssociationElement, DependencyAssociationElement);

            var createdDependencyAssociation = PackageManagementFactory.DependencyAssociation(dependencyAssociationElement.GetUniqueElement(ObjectIdElement)
                                                                                                                           .TextAsGuid());

            // The literal must equal
            // DependencyFieldAssociationXmlParser.DependencyFieldAssociationsElement, because that
            // parser checks the name. ToList parses every field association here, before Add
            // receives them.
            createdDependencyAssociation.Add(DependencyFieldAssociationXmlParser.Deserialize(dependencyAssociationElement.GetUniqueElement("DependencyFieldAssociations")).ToList());

            // The table is set after the field associations, and both are read from children of
            // this same element.
            createdDependencyAssociation.Table = TableXmlParser.DeserializeTable(dependencyAssociationElement.GetUniqueElement("Table"));

            return createdDependencyAssociation;
        }

    }
}
