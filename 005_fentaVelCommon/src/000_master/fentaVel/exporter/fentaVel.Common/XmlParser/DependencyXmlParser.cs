/*
 * Converts dependencies to and from an XML Dependencies container and is the top of the dependency
 * tree among these parsers. Each Dependency element holds ObjectId, Name, UseBetween and
 * AutoDetectVariableField. It then holds a DependencyFields list from DependencyFieldXmlParser and
 * a DependencyAssociations list from DependencyAssociationXmlParser, which in turn nest
 * transformations, field associations and a table. Deserialize returns a deferred sequence in
 * which each dependency is created from its ObjectId, given its scalar values, and then its fields
 * and associations.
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
    public static class DependencyXmlParser
    {
        private const string ObjectIdElement = "ObjectId";

        public const string DependenciesElement = "Dependencies";

        private const string DependencyElement = "Dependency";

        private const string NameElement = "Name";
        
        private const string UseBetweenElement = "UseBetween";
        
        private const string AutoDetectVariableFieldElement = "AutoDetectVariableField";

        public static XElement Serialize(IEnumerable<IDependencySnapshot> dependencies)
        {
            if (dependencies == null)
            {
                throw new ArgumentException(nameof(dependencies));
            }

            var dependencyElement = new XElement(DependenciesElement);

            // A null dependency makes the private overload throw ArgumentException, which abandons
            // the whole container.
            foreach (var dependency in dependencies)
            {
                dependencyElement.Add(Serialize(dependency));
            }

            return dependencyElement;
        }

        private static XElement Serialize(IDependencySnapshot dependency)
        {
            if (dependency == null)
            {
                throw new ArgumentException(nameof(dependency));
            }

            var dependencyElement = new XElement(DependencyElement);

            dependencyElement.Add(new XElement(ObjectIdElement, dependency.ObjectId));

            dependencyElement.Add(new XElement(NameElement, dependency.Name));
            
            // XElement writes bool content as true or false, and Deserialize reads both flags back
            // with TextAsBool.
            dependencyElement.Add(new XElement(UseBetweenElement, dependency.UseBetween));
            
            dependencyElement.Add(new XElement(AutoDetectVariableFieldElement, dependency.AutoDetectVariableField));

            // Fields are written before associations. Each nested serializer throws
            // ArgumentException on a null collection or a null item, which aborts the whole
            // dependency.
            dependencyElement.Add(DependencyFieldXmlParser.Serialize(dependency.DependencyFields));

            dependencyElement.Add(DependencyAssociationXmlParser.Serialize(dependency.DependencyAssociations));

            return dependencyElement;
        }

        /// <summary>
        /// Nothing is parsed until the result is enumerated. Enumerating twice builds a second,
        /// separate set of dependency objects, so callers should materialise the result once.
        /// </summary>
        public static IEnumerable<IDependency> Deserialize(XElement dependenciesElement)
        {
            return XmlHelper.CheckNotNullAndEqualsName(dependenciesElement, DependenciesElement)
                            .Elements(DependencyElement)
                            .Select(DeserializeDependency);
        }

        private static IDependency DeserializeDependency(XElement dependencyElement)
        {
            XmlHelper.CheckNotNullAndEqualsName(dependencyElement, DependencyElement);

            var createdDependency = PackageManagementFactory.Dependency(dependencyElement.GetUniqueElement(ObjectIdElement)
                                                                                          .TextAsGuid());

            createdDependency.Name = dependencyElement.GetUniqueElement(NameElement).TextAsString();

            createdDependency.UseBetween = dependencyElement.GetUniqueElement(UseBetweenElement).TextAsBool();
            
            createdDependency.AutoDetectVariableField = dependencyElement.GetUniqueElement(AutoDetectVariableFieldElement)
                                                                         .TextAsBool();

            // The literal must equal DependencyFieldXmlParser.DependencyFieldsElement. ToList
            // forces the nested deferred sequence, so every field element is checked and built
            // here, inside this dependency's parse, before Add receives it.
            createdDependency.Add(DependencyFieldXmlParser.Deserialize(dependencyElement.GetUniqueElement("DependencyFields"))
                                                          .ToList());

            // The literal must equal DependencyAssociationXmlParser.DependencyAssociationsElement.
            // ToList also parses each association's field associations and table at this point.
            createdDependency.Add(DependencyAssociationXmlParser.Deserialize(dependencyElement.GetUniqueElement("DependencyAssociations"))
                                                                .ToList());


            return createdDependency;
        }
    }
}
