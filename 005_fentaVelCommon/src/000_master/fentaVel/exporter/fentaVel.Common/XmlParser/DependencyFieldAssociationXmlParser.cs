/*
 * Converts dependency field associations to and from an XML DependencyFieldAssociations container
 * with one DependencyFieldAssociation element per item. Each element holds three text children:
 * ObjectId, DependencyFieldReference and FieldName. Deserialize checks names at both levels,
 * creates each object through PackageManagementFactory from its ObjectId, and then sets the
 * reference and the field name. DependencyAssociationXmlParser calls both directions for the
 * associations nested in each dependency association.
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
    public static class DependencyFieldAssociationXmlParser
    {
        private const string ObjectIdElement = "ObjectId";

        /// <summary>
        /// DependencyAssociationXmlParser finds this container by the same literal text, so the two
        /// must change together.
        /// </summary>
        public const string DependencyFieldAssociationsElement = "DependencyFieldAssociations";

        private const string DependencyFieldAssociationElement = "DependencyFieldAssociation";

        private const string DependencyFieldReferenceElement = "DependencyFieldReference";

        private const string FieldNameElement = "FieldName";

        public static XElement Serialize(IEnumerable<IDependencyFieldAssociationSnapshot> dependencyFieldAssociations)
        {
            if (dependencyFieldAssociations == null)
            {
                throw new ArgumentException(nameof(dependencyFieldAssociations));
            }

            var dependencyFieldElement = new XElement(DependencyFieldAssociationsElement);

            // Items are written in enumeration order, and Deserialize returns them in the same
            // document order.
            foreach (var dependencyField in dependencyFieldAssociations)
            {
                dependencyFieldElement.Add(Serialize(dependencyField));
            }

            return dependencyFieldElement;
        }

        private static XElement Serialize(IDependencyFieldAssociationSnapshot dependencyFieldAssociation)
        {
            if (dependencyFieldAssociation == null)
            {
                throw new ArgumentException(nameof(dependencyFieldAssociation));
            }

            var dependencyFieldElement = new XElement(DependencyFieldAssociationElement);

            dependencyFieldElement.Add(new XElement(ObjectIdElement, dependencyFieldAssociation.ObjectId));

            // Deserialize reads this value back with TextAsGuid, so the reference must be written
            // as Guid text for it to read back.
            dependencyFieldElement.Add(new XElement(DependencyFieldReferenceElement, dependencyFieldAssociation.DependencyFieldReference));

            dependencyFieldElement.Add(new XElement(FieldNameElement, dependencyFieldAssociation.FieldName));

            return dependencyFieldElement;
        }

        /// <summary>
        /// Returns a deferred sequence. Elements keeps only DependencyFieldAssociation children, so
        /// other names are ignored and an empty container yields an empty sequence. The per-item
        /// checks run only during enumeration.
        /// </summary>
        public static IEnumerable<IDependencyFieldAssociation> Deserialize(XElement dependencyFieldAssociationsElement)
        {
            return XmlHelper.CheckNotNullAndEqualsName(dependencyFieldAssociationsElement, DependencyFieldAssociationsElement)
                            .Elements(DependencyFieldAssociationElement)
                            .Select(DeserializeDependencyFieldAssociation);
        }

        private static IDependencyFieldAssociation DeserializeDependencyFieldAssociation(XElement dependencyFieldAssociationElement)
        {
            // Through Deserialize this name check always holds, because Elements has already
            // filtered by the same name.
            XmlHelper.CheckNotNullAndEqualsName(dependencyFieldAssociationElement, DependencyFieldAssociationElement);

            var createdDependencyFieldAssociation = PackageManagementFactory.DependencyFieldAssociation(dependencyFieldAssociationElement.GetUniqueElement(ObjectIdElement)
                                                                                                                                          .TextAsGuid());
            // The factory receives only the ObjectId, so the reference and the field name are
            // assigned afterwards.
            createdDependencyFieldAssociation.DependencyFieldReference = dependencyFieldAssociationElement.GetUniqueElement(DependencyFieldReferenceElement)
                                                                                                          .TextAsGuid();

            createdDependencyFieldAssociation.FieldName = dependencyFieldAssociationElement.GetUniqueElement(FieldNameElement)
                                                                                           .TextAsString();

            return createdDependencyFieldAssociation;
        }
    }
}
