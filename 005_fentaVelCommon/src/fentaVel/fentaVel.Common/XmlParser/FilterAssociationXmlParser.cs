/*
 * Converts filter associations to and from a FilterAssociations element that holds one
 * FilterAssociation child per entry. Each association is an ObjectId, a FilterReference Guid and a
 * FieldMapping string. Serialization walks the snapshots in order and rejects a null collection or
 * a null entry with ArgumentException. Deserialization checks the root name and builds mutable
 * associations through PackageManagementFactory. Both directions use the same element-name
 * constants, so renaming one changes the XML format that is both written and read.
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
    public static class FilterAssociationXmlParser
    {
        private const string ObjectIdElement = "ObjectId";
        public const string FilterAssociationsElement = "FilterAssociations";
        private const string FilterAssociationElement = "FilterAssociation";
        private const string FilterAssociationFilterReferenceElement = "FilterReference";
        private const string FilterAssociationFieldMappingElement = "FieldMapping";

        public static XElement Serialize(IEnumerable<IFilterAssociationSnapshot> filterAssociations)
        {
            if (filterAssociations == null)
            {
                throw new ArgumentException("filterAssociations is null");
            }

            var e = new XElement(FilterAssociationsElement);
            foreach (var filterAssociation in filterAssociations)
            {
                // Entries are written in enumeration order. A null entry throws partway through,
                // after the earlier entries have already been added to e.
                e.Add(Serialize(filterAssociation));
            }

            return e;
        }

        private static XElement Serialize(IFilterAssociationSnapshot filterAssociation)
        {
            if (filterAssociation == null)
            {
                throw new ArgumentException("filterAssociation is null");
            }

            var e = new XElement(FilterAssociationElement);
            e.Add(new XElement(ObjectIdElement, filterAssociation.ObjectId));
            e.Add(new XElement(FilterAssociationFilterReferenceElement, filterAssociation.FilterReference));
            e.Add(new XElement(FilterAssociationFieldMappingElement, filterAssociation.FieldMapping));

            return e;
        }

        /// <summary>
        /// The Select is deferred: nothing is parsed until the result is enumerated, and each
        /// enumeration builds new association objects. A malformed child fails only at that point,
        /// not when this method returns. A root with no FilterAssociation children yields an empty
        /// sequence.
        /// </summary>
        public static IEnumerable<IFilterAssociation> Deserialize(XElement filterAssociationsElement)
        {
            return XmlHelper.CheckNotNullAndEqualsName(filterAssociationsElement, FilterAssociationsElement)
                .Elements(FilterAssociationElement).Select(DeserializeFilterAssociation);
        }

        private static IFilterAssociation DeserializeFilterAssociation(XElement filterAssociationElement)
        {
            // The factory takes the id at creation, so ObjectId is read before FilterReference and
            // FieldMapping are assigned.
            XmlHelper.CheckNotNullAndEqualsName(filterAssociationElement, FilterAssociationElement);
            var filterAssociation = PackageManagementFactory.FilterAssociation(
                filterAssociationElement
                    .GetUniqueElement(ObjectIdElement)
                    .TextAsGuid());
            filterAssociation.FilterReference = filterAssociationElement
                .GetUniqueElement(FilterAssociationFilterReferenceElement)
                .TextAsGuid();
            filterAssociation.FieldMapping = filterAssociationElement
                .GetUniqueElement(FilterAssociationFieldMappingElement)
                .TextAsString();
            return filterAssociation;
        }
    }
}
