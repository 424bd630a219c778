/*
 * Converts dependency fields to and from an XML DependencyFields container, with one
 * DependencyField element per item. Each element stores ObjectId, DependencyFieldName and
 * ResultingFieldName as text, and nests the field's transformation, which
 * DependencyTransformationXmlParser writes and reads. Deserialize returns a lazily built sequence
 * in which each field is created from its ObjectId and then given its names and transformation.
 * DependencyXmlParser materialises that sequence with ToList.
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
    public static class DependencyFieldXmlParser
    {
        private const string ObjectIdElement = "ObjectId";

        /// <summary>
        /// DependencyXmlParser reads its child by this same literal text, so both must change
        /// together.
        /// </summary>
        public const string DependencyFieldsElement = "DependencyFields";

        private const string DependencyFieldElement = "DependencyField";

        private const string DependencyFieldNameElement = "DependencyFieldName";

        private const string ResultingFieldNameElement = "ResultingFieldName";

        public static XElement Serialize(IEnumerable<IDependencyFieldSnapshot> dependencyFields)
        {
            if (dependencyFields == null)
            {
                throw new ArgumentException(nameof(dependencyFields));
            }

            var dependencyFieldElement = new XElement(DependencyFieldsElement);

            // A null item makes the private overload throw ArgumentException, which abandons the
            // whole container.
            foreach (var dependencyField in dependencyFields)
            {
                dependencyFieldElement.Add(Serialize(dependencyField));
            }

            return dependencyFieldElement;
        }

        private static XElement Serialize(IDependencyFieldSnapshot dependencyField)
        {
            if (dependencyField == null)
            {
                throw new ArgumentException(nameof(dependencyField));
            }

            var dependencyFieldElement = new XElement(DependencyFieldElement);

            dependencyFieldElement.Add(new XElement(ObjectIdElement, dependencyField.ObjectId));
            dependencyFieldElement.Add(new XElement(DependencyFieldNameElement, dependencyField.DependencyFieldName));
            dependencyFieldElement.Add(new XElement(ResultingFieldNameElement, dependencyField.ResultingFieldName));

            // A null Transformation makes DependencyTransformationXmlParser.Serialize throw
            // ArgumentException, so a field cannot be written without one.
            dependencyFieldElement.Add(DependencyTransformationXmlParser.Serialize(dependencyField.Transformation));

            return dependencyFieldElement;
        }

        public static IEnumerable<IDependencyField> Deserialize(XElement dependencyFieldsElement)
        {
            // Nothing here is parsed until the result is enumerated, and each enumeration builds
            // new field objects.
            return XmlHelper.CheckNotNullAndEqualsName(dependencyFieldsElement, DependencyFieldsElement)
                            .Elements(DependencyFieldElement)
                            .Select(DeserializeDependencyField);
        }

        private static IDependencyField DeserializeDependencyField(XElement dependencyFieldElement)
        {
            XmlHelper.CheckNotNullAndEqualsName(dependencyFieldElement, DependencyFieldElement);

            var createdDependencyField = PackageManagementFactory.DependencyField(dependencyFieldElement.GetUniqueElement(ObjectIdElement).TextAsGuid());

            createdDependencyField.DependencyFieldName = dependencyFieldElement.GetUniqueElement(DependencyFieldNameElement).TextAsString();
            createdDependencyField.ResultingFieldName = dependencyFieldElement.GetUniqueElement(ResultingFieldNameElement).TextAsString();

            // The literal must equal
            // DependencyTransformationXmlParser.DependencyTransformationElement, because that
            // parser checks the element name before it reads the Type attribute.
            createdDependencyField.Transformation = DependencyTransformationXmlParser.Deserialize(dependencyFieldElement.GetUniqueElement("DependencyTransformation"));

            return createdDependencyField;
        }
    }
}
