/*
 * PackageRoundTripSample extends PackageSample with a two-range string filter, a company table
 * that selects max fields, and a substring transformation on the dependency field. AssertEqual
 * compares two snapshots value by value in addition to IsContentEqualWith. The XML tests write the
 * sample with PackageXmlParser, parse the text back and compare; the DTO mapper tests reuse the
 * same sample and assertion. The error test checks the messages for a wrong root element and for a
 * missing Name child.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.DependencyTransformation;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.XmlParser;
using Xunit;

namespace fentaVel.Tests.fentaVelCommon
{
	/// <summary>The package of <see cref="PackageSample"/> with a range filter and a substring transformation on its dependency field.</summary>
	internal static class PackageRoundTripSample
	{
		/// <summary>
		/// Starts from a fresh PackageSample and adds the parts below. The result is returned as an
		/// immutable snapshot, so it has already passed validation.
		/// </summary>
		internal static IPackageSnapshot Build()
		{
			var package = PackageSample.Build();
			var range = PackageManagementFactory.StringRangeFixFilter();
			range.Name = "Document number";
			range.Add(new List<MutableTuple<string>> { new MutableTuple<string>("0100", "0199"), new MutableTuple<string>("0500", "0599") });
			package.Add(range);
			var head = package.Tables[0];
			// The companies table gets no field names and sets SelectMaxFields; AssertEqual
			// expects true only for this table.
			var companies = PackageManagementFactory.Table();
			companies.Name = "t001";
			companies.Alias = "companies";
			companies.SelectMaxFields = true;
			package.Add(companies);
			var substring = PackageManagementFactory.DependencySubstringTransformation();
			substring.Start = 2;
			substring.Length = 8;
			head.Dependencies[0].DependencyFields[0].Transformation = substring;
			// Both switches are asserted after the round trip as the pair (true, false).
			head.Dependencies[0].UseBetween = true;
			head.Dependencies[0].AutoDetectVariableField = false;
			return package.ToImmutable();
		}

		/// <summary>Asserts what <see cref="IPackageManagementObjectSnapshot.IsContentEqualWith"/> compares, and the values themselves.</summary>
		internal static void AssertEqual(IPackageSnapshot expected, IPackageSnapshot actual)
		{
			// Content equality is checked first. The asserts that follow name each value, so a
			// failure shows which one differs.
			Assert.True(expected.IsContentEqualWith(actual));
			Assert.Equal(expected.Name, actual.Name);
			Assert.Equal(expected.Description, actual.Description);
			var range = Assert.IsAssignableFrom<IStringRangeFixFilterSnapshot>(actual.Filters.Single(x => x.Name == "Document number"));
			// Each range is joined into "from-to" text, so order and both ends are compared in one
			// step, for example 0100-0199.
			Assert.Equal(new[] { "0100-0199", "0500-0599" }, range.Values.Select(x => x.Item1 + "-" + x.Item2));
			Assert.Equal(new[] { "BKPF", "T001" }, actual.Tables.Select(x => x.Name));
			Assert.Equal(new[] { false, true }, actual.Tables.Select(x => x.SelectMaxFields));
			var head = actual.Tables[0];
			// Field names are compared as plain strings, in the order they were given when
			// building.
			Assert.Equal(new[] { "BUKRS", "BELNR", "GJAHR" }, head.Fields);
			Assert.Equal("BUKRS", Assert.Single(head.FilterAssociations).FieldMapping);
			var dependency = Assert.Single(head.Dependencies);
			Assert.Equal((true, false), (dependency.UseBetween, dependency.AutoDetectVariableField));
			var dependencyField = Assert.Single(dependency.DependencyFields);
			var substring = Assert.IsAssignableFrom<IDependencySubstringTransformationSnapshot>(dependencyField.Transformation);
			Assert.Equal((2, 8), (substring.Start, substring.Length));
			Assert.Equal(new[] { "BUKRS", "BELNR", "BUZEI" }, head.Dependencies[0].DependencyAssociations[0].Table.Fields);
		}
	}

	public sealed class PackageXmlParserTests
	{
		[Fact]
		public void Package_WrittenToXmlAndReadBack_IsEqual()
		{
			var package = PackageRoundTripSample.Build();

			// Serialize takes a collection and returns an element. ToString followed by Parse
			// forces a real text round trip instead of reusing the same tree.
			var text = PackageXmlParser.Serialize(new[] { package }).ToString();
			var read = Assert.Single(PackageXmlParser.Deserialize(XElement.Parse(text)));

			PackageRoundTripSample.AssertEqual(package, read);
		}

		[Fact]
		public void WrongRootOrMissingElement_IsRefusedWithXmlException()
		{
			var xml = PackageXmlParser.Serialize(new[] { PackageRoundTripSample.Build() });

			// The inner Package element is passed where the Packages root is expected.
			var wrongRoot = Assert.Throws<XmlException>(() => PackageXmlParser.Deserialize(xml.Element(PackageXmlParser.PackageElement)));
			Assert.Equal("expected elementname 'Packages' but was 'Package'", wrongRoot.Message);

			// Removes Name from the first Package element of the written tree.
			xml.Element(PackageXmlParser.PackageElement).Element("Name").Remove();
			// ToList enumerates the result so that the package elements are actually read. The
			// wrong-root case above throws without it.
			var missing = Assert.Throws<XmlException>(() => PackageXmlParser.Deserialize(xml).ToList());
			Assert.Equal("could not find child element 'Name' of element Package", missing.Message);
		}
	}
}
