/*
 * Checks that reassigning object ids on a mutable copy of the sample package gives the listed
 * objects new ids. It also checks that references inside the package follow the new ids. The
 * visitor receives the package as a constructor argument and is run through Accept. Afterwards the
 * copy is converted to a snapshot and compared with the original.
 */
using System.Linq;
using fentaVel.Common.Models.Packagemanagement.Visitors;
using Xunit;

namespace fentaVel.Tests.fentaVelCommon
{
	public sealed class PackageReassignObjectIdsTests
	{
		[Fact]
		public void ClonedPackage_GetsNewIds_AndKeepsItsReferences()
		{
			var original = PackageSample.Build().ToImmutable();
			// The mutable copy made from the snapshot keeps the original ids until the visitor
			// runs.
			var clone = original.ToMutableObject();

			clone.Accept(new ReassignObjectIdsVisitor(clone));
			var cloned = clone.ToImmutable();

			var originalHead = original.Tables[0];
			var clonedHead = cloned.Tables[0];
			var originalDependency = originalHead.Dependencies[0];
			var clonedDependency = clonedHead.Dependencies[0];
			// The list covers the package, filter, head table, filter association, dependency,
			// dependency field, its transformation, dependency association and item table.
			var originalIds = new[]
			{
				original.ObjectId, original.Filters[0].ObjectId, originalHead.ObjectId, originalHead.FilterAssociations[0].ObjectId,
				originalDependency.ObjectId, originalDependency.DependencyFields[0].ObjectId,
				originalDependency.DependencyFields[0].Transformation.ObjectId,
				originalDependency.DependencyAssociations[0].ObjectId, originalDependency.DependencyAssociations[0].Table.ObjectId
			};
			Assert.All(originalIds, id => Assert.True(original.HasObjectWithObjectId(id)));
			Assert.All(originalIds, id => Assert.False(cloned.HasObjectWithObjectId(id)));
			// The listed ids differ from each other, so each absence check stands for a separate
			// object.
			Assert.Equal(originalIds.Length, originalIds.Distinct().Count());

			// After reassignment, the filter association points at the filter's new id rather than
			// the old one.
			Assert.Equal(cloned.Filters[0].ObjectId, clonedHead.FilterAssociations[0].FilterReference);
			Assert.Equal(clonedDependency.DependencyFields[0].ObjectId,
				clonedDependency.DependencyAssociations[0].DependencyFieldAssociations[0].DependencyFieldReference);
		}
	}
}
