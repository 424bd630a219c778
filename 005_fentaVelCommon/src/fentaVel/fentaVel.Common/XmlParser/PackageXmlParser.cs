/*
 * Converts packages to and from a Packages element that carries a Version attribute and one
 * Package child per package. Each Package holds ObjectId, Identifier, Name, Description and
 * Category children. These are followed by the Filters block produced by FilterXmlParser and a
 * tables block from TableXmlParser, so filter and table handling are delegated to those classes.
 * Deserialization builds mutable packages through PackageManagementFactory and gives callers
 * snapshot views through AsImmutableList.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using prilaTor.Extensions;
using prilaTor.Helper;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.XmlParser
{
    public static class PackageXmlParser
    {
        /// <summary>
        /// Written on the Packages root. Because it is a constant, every document produced here
        /// carries 1.
        /// </summary>
        private const int Version = 1;
        private const string ObjectIdElement = "ObjectId";
        private const string VersionAttribute = "Version";
        public const string PackagesElement = "Packages";
        public const string PackageElement = "Package";
        public const string IdentifierElement = "Identifier";
        private const string NameElement = "Name";
        private const string DescriptionElement = "Description";
        private const string CategoryElement = "Category";

        public static XElement Serialize(IEnumerable<IPackageSnapshot> packages)
        {
            if (packages == null)
            {
                throw new System.ArgumentException("packages");
            }

            var e = new XElement(PackagesElement);
            e.Add(new XAttribute(VersionAttribute, Version));
            // Packages are written in enumeration order. A null package throws ArgumentException
            // after the earlier packages have been added.
            foreach (var package in packages)
            {
                e.Add(Serialize(package));
            }

            return e;
        }

        /// <summary>
        /// Public single-package form that produces a Package element without the Packages wrapper
        /// or Version attribute. A null Filters collection makes FilterXmlParser.Serialize throw
        /// ArgumentException.
        /// </summary>
        public static XElement Serialize(IPackageSnapshot package)
        {
            if (package == null)
            {
                throw new System.ArgumentException("package");
            }

            var e = new XElement(PackageElement);
            e.Add(new XElement(ObjectIdElement, package.ObjectId));
            e.Add(new XElement(IdentifierElement, package.Identifier));
            e.Add(new XElement(NameElement, package.Name));
            e.Add(new XElement(DescriptionElement, package.Description));
            e.Add(new XElement(CategoryElement, package.Category.AsString()));
            e.Add(FilterXmlParser.Serialize(package.Filters));
            e.Add(TableXmlParser.Serialize(package.Tables));
            return e;
        }

        public static IEnumerable<IPackageSnapshot> Deserialize(XElement packagesElement)
        {
            // Packages are parsed as mutable IPackage objects but handed to callers only as
            // IPackageSnapshot values.
            return DeserializePackages(packagesElement).AsImmutableList<IPackage, IPackageSnapshot>();
        }

        private static IEnumerable<IPackage> DeserializePackages(XElement packagesElement)
        {
            // Only Package children of a root with the right name are parsed, and lazily, through
            // Select.
            return XmlHelper.CheckNotNullAndEqualsName(packagesElement, PackagesElement).Elements(PackageElement).Select(DeserializePackage);
        }

        private static IPackage DeserializePackage(XElement packageElement)
        {
            XmlHelper.CheckNotNullAndEqualsName(packageElement, PackageElement);

            // The factory takes the id, so ObjectId is read first and the scalar fields are
            // assigned afterwards. Filters and tables are materialized with ToList before Add, so
            // every nested filter and table is parsed while this package is built and any parse
            // error surfaces here. The IList casts select the list-typed Add overloads.
            var package = PackageManagementFactory.Package(
                packageElement
                    .GetUniqueElement(ObjectIdElement)
                    .TextAsGuid());
            package.Identifier =  packageElement
                .GetUniqueElement(IdentifierElement)
                .TextAsString();
            package.Name = packageElement.GetUniqueElement(NameElement).TextAsString();
            package.Description = packageElement.GetUniqueElement(DescriptionElement).TextAsString();
            package.Category = packageElement
                .GetUniqueElement(CategoryElement)
                .TextAsString()
                .FromStringUnsafe<EPackageCategory>(false);
            package.Add((IList<IFilter>) FilterXmlParser.Deserialize(packageElement.GetUniqueElement(FilterXmlParser.FiltersElement)).ToList());
            package.Add((IList<ITable>) TableXmlParser.DeserializeTables(packageElement.GetUniqueElement("Tables")).ToList());
            return package;
        }
    }
}
