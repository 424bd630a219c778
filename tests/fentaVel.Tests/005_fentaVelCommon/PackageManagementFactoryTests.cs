/*
 * PackageSample builds a package management package that other test classes reuse. It holds a head
 * table bkpf, a two-value company code fix filter tied to BUKRS, and a dependency linking BELNR to
 * an item table bseg. The tests convert it to an immutable snapshot and check names, aliases,
 * references and a round trip through a mutable copy. They then break one part at a time through
 * RefusedWith and check the error code ToImmutable throws for each. DateRange builds the date
 * range filters used in the range cases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Data;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using Xunit;

namespace fentaVel.Tests.fentaVelCommon
{
	/// <summary>A package as a client builds it: a head table with a fix filter and a dependency to an item table.</summary>
	internal static class PackageSample
	{
		/// <summary>
		/// Each call builds new objects with new ObjectIds, so a test can change the result without
		/// affecting others.
		/// </summary>
		internal static IPackage Build()
		{
			var filter = PackageManagementFactory.StringFixFilter();
			filter.Name = "Company code";
			filter.Add(new List<string> { "1000", "2000" });

			var head = PackageManagementFactory.Table();
			// Names and aliases are given in lower case; the snapshot test expects them
			// upper-cased.
			head.Name = "bkpf";
			head.Alias = "head";
			head.Add(new List<string> { "BUKRS", "BELNR", "GJAHR" });
			var filterAssociation = PackageManagementFactory.FilterAssociation();
			filterAssociation.FilterReference = filter.ObjectId;
			filterAssociation.FieldMapping = "BUKRS";
			head.Add(filterAssociation);

			var item = PackageManagementFactory.Table();
			item.Name = "bseg";
			item.Alias = "item";
			item.Add(new List<string> { "BUKRS", "BELNR", "BUZEI" });

			// The dependency field reads BELNR of the head table, and the field association names
			// BELNR in the item table; both tables list that field.
			var dependency = PackageManagementFactory.Dependency();
			dependency.Name = "Items";
			var dependencyField = PackageManagementFactory.DependencyField();
			dependencyField.DependencyFieldName = "BELNR";
			dependencyField.ResultingFieldName = "BELNR";
			dependency.Add(dependencyField);
			var dependencyAssociation = PackageManagementFactory.DependencyAssociation();
			// The item table is reached only through the dependency association and is not added
			// to the package directly.
			dependencyAssociation.Table = item;
			var fieldAssociation = PackageManagementFactory.DependencyFieldAssociation();
			fieldAssociation.DependencyFieldReference = dependencyField.ObjectId;
			fieldAssociation.FieldName = "BELNR";
			dependencyAssociation.Add(fieldAssociation);
			dependency.Add(dependencyAssociation);
			head.Add(dependency);

			var package = PackageManagementFactory.Package();
			package.Name = "Documents";
			package.Description = "Accounting documents with their items";
			package.Add(filter);
			package.Add(head);
			return package;
		}
	}

	public sealed class PackageManagementFactoryTests
	{
		[Fact]
		public void BuiltPackage_ToImmutable_KeepsTablesFilterAndDependency()
		{
			var package = PackageSample.Build();

			var snapshot = package.ToImmutable();

			Assert.Equal(package.ObjectId, snapshot.ObjectId);
			// No identifier is set while building, and the test expects this fixed value from the
			// snapshot.
			Assert.Equal("PCKG-UD-0000", snapshot.Identifier);
			// Aliases come out upper-cased, and the flat collection lists the head table before
			// the dependent one.
			Assert.Equal(new[] { "HEAD", "ITEM" }, snapshot.AllTablesAsFlatCollection().Select(x => x.Alias));
			var head = Assert.Single(snapshot.Tables);
			Assert.Equal("BKPF", head.Name);
			var filter = Assert.IsAssignableFrom<IStringFixFilterSnapshot>(Assert.Single(snapshot.Filters));
			Assert.Equal(new[] { "1000", "2000" }, filter.Values);
			Assert.Equal(filter.ObjectId, Assert.Single(head.FilterAssociations).FilterReference);
			var dependency = Assert.Single(head.Dependencies);
			var dependencyAssociation = Assert.Single(dependency.DependencyAssociations);
			Assert.Equal("BSEG", dependencyAssociation.Table.Name);
			Assert.Equal(Assert.Single(dependency.DependencyFields).ObjectId,
				Assert.Single(dependencyAssociation.DependencyFieldAssociations).DependencyFieldReference);
			// IsContentEqualWith compares content, so a new snapshot of the mutable copy must
			// equal the first snapshot.
			Assert.True(snapshot.ToMutableObject().ToImmutable().IsContentEqualWith(snapshot));
		}

		/// <summary>
		/// Builds a fresh valid sample, applies one change and returns the code ToImmutable throws.
		/// The rest of the sample stays valid, so the code belongs to that change.
		/// </summary>
		private static ExceptionErrorCodes RefusedWith(Action<IPackage> spoil)
		{
			var package = PackageSample.Build();
			spoil(package);
			return Assert.Throws<ExporterException>(() => package.ToImmutable()).ErrorCode;
		}

		/// <summary>
		/// Index 0 is the head table, the only table the sample adds to the package directly.
		/// </summary>
		private static ITable Head(IPackage package) => package.Tables[0];

		[Fact]
		public void SpoiledPackage_ToImmutable_IsRefusedWithTheValidatorsCode()
		{
			// a required value left empty
			Assert.Equal(ExceptionErrorCodes.FilterNoValues, RefusedWith(p => ((IStringFixFilter)p.Filters[0]).Clear()));
			// A name of only a space counts as blank.
			Assert.Equal(ExceptionErrorCodes.PackageNameNullOrWhitespace, RefusedWith(p => p.Name = " "));
			Assert.Equal(ExceptionErrorCodes.TableAliasNullOrWhitespace, RefusedWith(p => Head(p).Alias = ""));
			// A null value is refused just as a blank one is.
			Assert.Equal(ExceptionErrorCodes.DependencyFieldDependencyResultingNameNullOrWhitespace,
				RefusedWith(p => Head(p).Dependencies[0].DependencyFields[0].ResultingFieldName = null));

			// references that do not resolve
			Assert.Equal(ExceptionErrorCodes.TableFieldInFilterAssociationNotPresent,
				RefusedWith(p => Head(p).FilterAssociations[0].FieldMapping = "KUNNR"));
			// With all filters removed, the filter association points at no filter.
			Assert.Equal(ExceptionErrorCodes.PackageNoFilterForFilterAssociation, RefusedWith(p => p.RemoveAllFilters()));
			Assert.Equal(ExceptionErrorCodes.DependencyFieldAssociationNoMatchingDependencyField,
				RefusedWith(p => Head(p).Dependencies[0].DependencyAssociations[0].DependencyFieldAssociations[0].DependencyFieldReference = Guid.NewGuid()));
			// GJAHR exists in the head table but not in the item table, so the field association
			// names a field its table lacks.
			Assert.Equal(ExceptionErrorCodes.DependencyAssociationDependencyFieldNameNotInTable,
				RefusedWith(p => Head(p).Dependencies[0].DependencyAssociations[0].DependencyFieldAssociations[0].FieldName = "GJAHR"));

			// a second table under the same alias, a filter name used twice (ignoring case)
			Assert.Equal(ExceptionErrorCodes.PackageTableAliasNotUnique,
				RefusedWith(p => Head(p).Dependencies[0].DependencyAssociations[0].Table.Alias = "Head"));
			// The second filter has a different type and differs from the first only by case, yet
			// its name counts as taken.
			Assert.Equal(ExceptionErrorCodes.PackageFilterNameNotUnique, RefusedWith(p =>
			{
				// It gets a value so that the filter itself is valid and only the name clash
				// remains.
				var other = PackageManagementFactory.NumericFixFilter();
				other.Name = "COMPANY CODE";
				other.Add("1");
				p.Add(other);
			}));

			// a fix filter with a range clause
			Assert.Equal(ExceptionErrorCodes.FilterClauseInvalid,
				RefusedWith(p => ((IStringFixFilter)p.Filters[0]).FilterClause = EFilterClause.Between));

			// ranges: the same range twice, from after to, overlapping ranges
			Assert.Equal(ExceptionErrorCodes.FilterRangeEndsNotUnique, RefusedWith(p =>
			{
				// Both ranges are the same pair, one to five, and the validator is expected to
				// report this as a repeated range.
				var range = PackageManagementFactory.StringRangeFixFilter();
				range.Name = "Document number";
				range.Add(new List<MutableTuple<string>> { new MutableTuple<string>("1", "5"), new MutableTuple<string>("1", "5") });
				p.Add(range);
			}));
			var day = new DateTime(2024, 1, 1);
			// This range runs from nine days after the start day back to the start day, so its
			// start lies after its end.
			Assert.Equal(ExceptionErrorCodes.FilterItem1GreaterThanItem2,
				RefusedWith(p => p.Add(DateRange(new MutableTuple<DateTime>(day.AddDays(9), day)))));
			// Day zero to day nine and day nine to day twenty share day nine, and this shared end
			// is expected to count as an overlap.
			Assert.Equal(ExceptionErrorCodes.FilterValueRangeOverlapping, RefusedWith(p => p.Add(DateRange(
				new MutableTuple<DateTime>(day, day.AddDays(9)),
				new MutableTuple<DateTime>(day.AddDays(9), day.AddDays(20))))));
		}

		/// <summary>
		/// Each call makes a new date range filter under the same name. The sample has no other
		/// filter of that name, so only the ranges decide the result.
		/// </summary>
		private static IDateTimeRangeFixFilter DateRange(params MutableTuple<DateTime>[] ranges)
		{
			var filter = PackageManagementFactory.DateTimeRangeFixFilter();
			filter.Name = "Posting date";
			filter.Add(ranges.ToList());
			return filter;
		}
	}
}
