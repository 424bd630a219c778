/*
 * Converts a dependency transformation to and from a single DependencyTransformation XML element,
 * handling two kinds, Identity and Substring. Serialize picks the kind from TransformationType and
 * casts to the matching snapshot interface, writing the kind as the Type attribute. Deserialize
 * dispatches on that attribute to a reader that checks the element name and type again. Both kinds
 * carry an ObjectId; Substring also carries Start and Length as integers. A new kind needs a case
 * in Serialize, a branch in Deserialize and a matching pair of private methods.
 */
using System;
using System.Xml.Linq;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.DependencyTransformation;
using fentaVel.Common.Models.PackageDataStructures;
using prilaTor.Extensions;
using prilaTor.Helper;

namespace fentaVel.Common.XmlParser
{
    public static class DependencyTransformationXmlParser
    {
        /// <summary>
        /// These attribute values are compared with ordinal string equality, so the text written
        /// must match exactly, including case.
        /// </summary>
        private const string TypeIdentity = "Identity";

        private const string TypeSubstring = "Substring";

        private const string TypeAttribute = "Type";

        private const string ObjectIdElement = "ObjectId";

        public const string DependencyTransformationElement = "DependencyTransformation";

        private const string StartElement = "Start";

        private const string LengthElement = "Length";

        public static XElement Serialize(IDependencyTransformationSnapshot dependencyTransformation)
        {
            if (dependencyTransformation == null)
            {
                throw new ArgumentException(nameof(dependencyTransformation));
            }

            // The cast relies on TransformationType. A snapshot that reports Substring but does
            // not implement the substring interface fails with InvalidCastException.
            switch (dependencyTransformation.TransformationType)
            {
                case EDependencyTransformationType.Identity:
                    return Serialize((IDependencyIdentityTransformationSnapshot)dependencyTransformation);
                case EDependencyTransformationType.Substring:
                    return Serialize((IDependencySubstringTransformationSnapshot)dependencyTransformation);
                // Any other enum value, including one with no case here, throws
                // InvalidOperationException without a message.
                default:
                    throw new InvalidOperationException();
            }
        }

        private static XElement Serialize(IDependencyIdentityTransformationSnapshot dependencyTransformation)
        {
            if (dependencyTransformation == null)
            {
                throw new ArgumentException(nameof(dependencyTransformation));
            }

            var dependencyTransformationElement = new XElement(DependencyTransformationElement);

            // Identity needs only the Type attribute and the ObjectId to be recreated.
            dependencyTransformationElement.Add(new XAttribute(TypeAttribute, TypeIdentity));

            dependencyTransformationElement.Add(new XElement(ObjectIdElement, dependencyTransformation.ObjectId));

            return dependencyTransformationElement;
        }


        private static XElement Serialize(IDependencySubstringTransformationSnapshot dependencyTransformation)
        {
            if (dependencyTransformation == null)
            {
                throw new ArgumentException(nameof(dependencyTransformation));
            }

            var dependencyTransformationElement = new XElement(DependencyTransformationElement);

            dependencyTransformationElement.Add(new XAttribute(TypeAttribute, TypeSubstring));
            
            dependencyTransformationElement.Add(new XElement(ObjectIdElement, dependencyTransformation.ObjectId));
            // Both values are written as integer text and read back with TextAsInt32. For example,
            // Start 2 and Length 3 become <Start>2</Start><Length>3</Length> and are restored as 2
            // and 3.
            dependencyTransformationElement.Add(new XElement(StartElement, dependencyTransformation.Start));
            dependencyTransformationElement.Add(new XElement(LengthElement, dependencyTransformation.Length));

            return dependencyTransformationElement;
        }

        /// <summary>
        /// Type="Substring" goes to the substring reader. A value such as "substring" in lower case
        /// matches neither constant and reaches the final throw, whose message includes the value
        /// found.
        /// </summary>
        public static IDependencyTransformation Deserialize(XElement dependencyTransformationElement)
        {
            var type = XmlHelper.CheckNotNullAndEqualsName(dependencyTransformationElement, DependencyTransformationElement)
                                .AttributeAsString(TypeAttribute);

            if (TypeIdentity.Equals(type))
            {
                return DeserializeDependencyIdentityTransformation(dependencyTransformationElement);
            }

            if (TypeSubstring.Equals(type))
            {
                return DeserializeDependencySubstringTransformation(dependencyTransformationElement);
            }

            throw new InvalidOperationException("type " + type + " for dependencytransformation is not supported");
        }

        private static IDependencyIdentityTransformation DeserializeDependencyIdentityTransformation(XElement identityTransformationElement)
        {
            // The element name and type are checked again so that this reader also guards its own
            // input. When called through Deserialize, both checks already hold.
            var type = XmlHelper.CheckNotNullAndEqualsName(identityTransformationElement, DependencyTransformationElement)
                                .AttributeAsString(TypeAttribute);

            if (!TypeIdentity.Equals(type))
            {
                throw new InvalidOperationException("expected type " + TypeIdentity + " but was " + type);
            }

            // The object is created from the ObjectId alone, matching the only value Serialize
            // writes for this kind.
            return PackageManagementFactory.DependencyIdentityTransformation(identityTransformationElement.GetUniqueElement(ObjectIdElement)
                                                                                                          .TextAsGuid());
        }

        private static IDependencySubstringTransformation DeserializeDependencySubstringTransformation(XElement substringTransformationElement)
        {
            var type = XmlHelper.CheckNotNullAndEqualsName(substringTransformationElement, DependencyTransformationElement)
                .AttributeAsString(TypeAttribute);

            if (!TypeSubstring.Equals(type))
            {
                throw new InvalidOperationException("expected type " + TypeSubstring + " but was " + type);
            }

            var createdTransformation = PackageManagementFactory.DependencySubstringTransformation(substringTransformationElement.GetUniqueElement(ObjectIdElement)
                                                                                                                                  .TextAsGuid());

            // The factory takes only the ObjectId, so Start and Length are set on the returned
            // instance afterwards.
            createdTransformation.Start = substringTransformationElement.GetUniqueElement(StartElement).TextAsInt32();
            createdTransformation.Length = substringTransformationElement.GetUniqueElement(LengthElement).TextAsInt32();

            return createdTransformation;
        }
    }
}
