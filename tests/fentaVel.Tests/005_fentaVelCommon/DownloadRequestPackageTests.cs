/*
 * Tests the download request model using a package built through the factory: one head table, a
 * fix filter tied to it, and a dependency that reads a second table. The Package helper builds
 * that structure and hands back the filter, the dependent table and the association through out
 * parameters, so tests can look them up again by object id. The tests take the package to its
 * immutable snapshot and back to a mutable copy, through the DTO mapper, and through validation
 * with one part broken at a time. A last test maps a package management package into a download
 * request package. Each test builds its own objects with new Guids.
 */
using System;
using System.Linq;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Mapper;
using fentaVel.Common.ModelDtoMapper.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.Helper;
using fentaVel.Common.Models.Packagemanagement;
using Xunit;

namespace fentaVel.Tests.fentaVelCommon
{
	public sealed class DownloadRequestPackageTests
	{
		/// <summary>
		/// Builds a table whose alias equals its name, with one field per given name in the given
		/// order, and gives it a new Guid.
		/// </summary>
		private static IDownloadRequestTable Table(string name, params string[] fields)
		{
			var table = DownloadRequestFactory.Table(Guid.NewGuid());
			table.Name = name;
			table.Alias = name;
			table.Add(fields.Select(x => { var f = DownloadRequestFactory.Field(); f.FieldName = x; return f; }).ToList());
			return table;
		}

		// BKPF with a company code fix filter and a dependency that reads T001 by BUKRS
		private static IDownloadRequestPackage Package(out IDownloadRequestStringFixFilter filter, out IDownloadRequestTable child,
			out IDownloadRequestDependencyAssociation association)
		{
			// The filter holds a single value. Its ObjectId is what the filter association on the
			// head table points at.
			filter = DownloadRequestFactory.StringFixFilter(Guid.NewGuid());
			filter.Name = "Company code";
			filter.Add("1000");

			child = Table("T001", "BUKRS", "BUTXT");
			var main = Table("BKPF", "BUKRS", "BELNR");
			var filterAssociation = DownloadRequestFactory.FilterAssociation(Guid.NewGuid());
			filterAssociation.FilterReference = filter.ObjectId;
			// The mapping is written in lower case here, while the snapshot test expects "BUKRS",
			// so conversion to the immutable form is expected to upper-case it.
			filterAssociation.FieldMapping = "bukrs";
			main.Add(new[] { filterAssociation });

			// The dependency field reads BUKRS of the head table. The field association points to
			// it by ObjectId and names BUKRS in T001, a field T001 has, so validation passes.
			var dependencyField = DownloadRequestFactory.DependencyField(Guid.NewGuid());
			dependencyField.DependencyFieldName = "BUKRS";
			dependencyField.ResultingFieldName = "BUKRS";
			var fieldAssociation = DownloadRequestFactory.DependencyFieldAssociation(Guid.NewGuid());
			fieldAssociation.DependencyFieldReference = dependencyField.ObjectId;
			fieldAssociation.FieldName = "BUKRS";
			association = DownloadRequestFactory.DependencyAssociation(Guid.NewGuid());
			// The dependent table is reachable only through this association, not through
			// package.Add. The snapshot still lists it in the flat table collection, after the
			// head table.
			association.Table = child;
			association.Add(fieldAssociation);
			var dependency = DownloadRequestFactory.Dependency(Guid.NewGuid());
			dependency.Name = "Company";
			dependency.Add(new[] { dependencyField });
			dependency.Add(new[] { association });
			main.Add(new[] { dependency });

			// The filter is added to the package as well as referenced by the association. A
			// reference that matches no filter of the package is refused, as the invalid-package
			// test shows.
			var package = DownloadRequestFactory.Package(Guid.NewGuid());
			package.Name = "Documents";
			package.Description = "Accounting documents with their company";
			package.Add(filter);
			package.Add(main);
			return package;
		}

		[Fact]
		public void PackageBuiltThroughFactory_ToImmutable_KeepsTablesFieldsFiltersAndDependency()
		{
			// Only the filter and the association are needed later, so the dependent table out
			// value is discarded.
			var package = Package(out var filter, out _, out var association);

			var snapshot = package.ToImmutable();

			// The flat collection holds the head table and then the dependent table, while Tables
			// holds only the head table, hence Single.
			Assert.Equal(new[] { "BKPF", "T001" }, snapshot.AllTablesAsFlatCollection.Select(x => x.Alias));
			var main = snapshot.Tables.Single();
			Assert.Equal(new[] { "BUKRS", "BELNR" }, main.Fields.Select(x => x.FieldName));
			Assert.Equal("BUKRS", main.FilterAssociations.Single().FieldMapping);
			// GetFilter finds the filter by the ObjectId it had in the mutable package, so ids are
			// kept through the conversion.
			var fixFilter = Assert.IsAssignableFrom<IDownloadRequestStringFixFilterSnapshot>(snapshot.GetFilter(filter.ObjectId));
			Assert.Equal(new[] { "1000" }, fixFilter.Values);
			var dependency = main.Dependencies.Single();
			Assert.Equal("T001", dependency.DependencyAssociations.Single().Table.Name);
			Assert.Equal(dependency.DependencyFields.Single().ObjectId,
				dependency.DependencyAssociations.Single().DependencyFieldAssociations.Single().DependencyFieldReference);
			// GetObjectByObjectId also finds nested objects, here an association two levels below
			// the head table.
			Assert.Equal(association.ObjectId, snapshot.GetObjectByObjectId(association.ObjectId).ObjectId);

			// the dependent table finds the table, dependency and association it hangs on
			var settings = DependencyHelper.GetDependentTableDependencySettings(snapshot, snapshot.AllTablesAsFlatCollection[1]);
			// Index 1 of the flat collection is T001, following the order checked above.
			Assert.Equal(main.ObjectId, settings.ParentTable.ObjectId);
			Assert.Equal(dependency.ObjectId, settings.Dependency.ObjectId);
			Assert.Equal(association.ObjectId, settings.DependencyAssociation.ObjectId);

			// and back: the mutable copy gives the same package again
			var again = snapshot.ToMutableObject().ToImmutable();
			Assert.Equal(snapshot.AllTablesAsFlatCollection.Select(x => x.ObjectId), again.AllTablesAsFlatCollection.Select(x => x.ObjectId));

			// A mutable copy of the snapshot added to a new download request keeps the package
			// ObjectId.
			var downloadRequest = DownloadRequestFactory.DownloadRequest();
			downloadRequest.Add(snapshot.ToMutableObject());
			Assert.Equal(snapshot.ObjectId, downloadRequest.ToImmutable().Packages.Single().ObjectId);
		}

		[Fact]
		public void DownloadRequest_ToDtoAndBack_GivesTheSameRequest()
		{
			var downloadRequest = DownloadRequestFactory.DownloadRequest();
			// ConnectionId is set so that the round trip has a value to compare.
			downloadRequest.ConnectionId = Guid.NewGuid();
			downloadRequest.Add(Package(out _, out _, out _));
			var snapshot = downloadRequest.ToImmutable();

			// ToDto takes a collection of requests and ToMutableModel returns one, so Single
			// checks that the count stays at one.
			var dto = DownloadRequestModelDtoMapper.ToDto(new[] { snapshot });
			var back = DownloadRequestModelDtoMapper.ToMutableModel(dto).Single().ToImmutable();

			Assert.Equal(snapshot.ConnectionId, back.ConnectionId);
			var package = snapshot.Packages.Single();
			var backPackage = back.Packages.Single();
			Assert.Equal(package.ObjectId, backPackage.ObjectId);
			Assert.Equal(package.AllTablesAsFlatCollection.Select(x => x.Alias), backPackage.AllTablesAsFlatCollection.Select(x => x.Alias));
			Assert.Equal(package.Tables[0].Fields.Select(x => x.FieldName), backPackage.Tables[0].Fields.Select(x => x.FieldName));
			var dependency = backPackage.Tables[0].Dependencies.Single();
			// Dependency field ids are compared because field associations refer to them by id.
			Assert.Equal(package.Tables[0].Dependencies[0].DependencyFields[0].ObjectId, dependency.DependencyFields.Single().ObjectId);
			// The filter type survives the DTO: the read-back filter is still a string fix filter
			// with its one value.
			Assert.Equal(new[] { "1000" }, Assert.IsAssignableFrom<IDownloadRequestStringFixFilterSnapshot>(backPackage.Filters.Single()).Values);
		}

		[Fact]
		public void InvalidPackages_AreRefusedWithTheirValidatorsCodes()
		{
			// Builds a fresh valid package, applies one change and returns the error code that
			// ToImmutable throws. A new package for each case means each check sees only its own
			// fault.
			ExceptionErrorCodes Refused(Action<IDownloadRequestPackage> spoil)
			{
				var package = Package(out _, out _, out _);
				spoil(package);
				return Assert.Throws<ExporterException>(() => package.ToImmutable()).ErrorCode;
			}

			// filter association that names no filter of the package
			Assert.Equal(ExceptionErrorCodes.PackageNoFilterForFilterAssociation,
				Refused(p => p.Tables[0].FilterAssociations[0].FilterReference = Guid.NewGuid()));
			// fix filter without a value
			Assert.Equal(ExceptionErrorCodes.FilterNoValues, Refused(p => ((IDownloadRequestStringFixFilter)p.Filters[0]).Clear()));
			// dependency field association on a field the dependent table does not have
			Assert.Equal(ExceptionErrorCodes.DependencyAssociationDependencyFieldNameNotInTable,
				Refused(p => p.Tables[0].Dependencies[0].DependencyAssociations[0].DependencyFieldAssociations[0].FieldName = "MANDT"));
			// a download request needs a package
			Assert.Equal(ExceptionErrorCodes.DownloadRequestMustHaveAtLeastOnePackage,
				Assert.Throws<ExporterException>(() => DownloadRequestFactory.DownloadRequest().ToImmutable()).ErrorCode);
		}

		[Fact]
		public void PackageManagementPackage_MappedToDownloadRequest_KeepsTablesFieldsAndFilters()
		{
			// These factory methods take no id argument, yet the mapped result is expected to
			// carry the same ObjectIds as the package management objects.
			var filter = PackageManagementFactory.StringFixFilter();
			filter.Name = "Company code";
			filter.Add("1000");
			var table = PackageManagementFactory.Table();
			table.Name = "BKPF";
			table.Alias = "BKPF";
			// This table takes field names as plain strings, where the download request table
			// takes field objects.
			table.Add(new[] { "BUKRS", "BELNR" });
			var filterAssociation = PackageManagementFactory.FilterAssociation();
			filterAssociation.FilterReference = filter.ObjectId;
			filterAssociation.FieldMapping = "BUKRS";
			table.Add(filterAssociation);
			var package = PackageManagementFactory.Package();
			package.Name = "Documents";
			package.Description = "Accounting documents";
			package.Add(filter);
			package.Add(table);

			// The mapper works on the immutable package, so the package must pass ToImmutable
			// validation first.
			var result = PackageManagementToDownloadRequestMapper.ToDownloadRequestPackage(package.ToImmutable());

			Assert.Equal(package.ObjectId, result.ObjectId);
			var resultTable = result.Tables.Single();
			Assert.Equal(table.ObjectId, resultTable.ObjectId);
			Assert.Equal(new[] { "BUKRS", "BELNR" }, resultTable.Fields.Select(x => x.FieldName));
			// After mapping, the filter association still points at the same filter id.
			Assert.Equal(filter.ObjectId, resultTable.FilterAssociations.Single().FilterReference);
			var resultFilter = Assert.IsAssignableFrom<IDownloadRequestStringFixFilterSnapshot>(result.Filters.Single());
			Assert.Equal("Company code", resultFilter.Name);
			Assert.Equal(new[] { "1000" }, resultFilter.Values);
		}
	}
}
