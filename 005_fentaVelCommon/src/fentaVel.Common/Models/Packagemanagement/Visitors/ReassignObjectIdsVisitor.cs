/*
 * Gives objects reachable from a package new random ObjectIds while keeping id references between
 * them intact. Starting at Visit(IPackage), it walks filters, then tables, and from each table its
 * dependencies, dependency fields, transformations, associations, and the tables those
 * associations link. Filters and dependency fields are pointed at by id. Each of them first
 * collects its referrers through the package given to the constructor, then changes its id, then
 * repoints those referrers, so that package should be the one whose tree is walked.
 */
using System;
using System.Linq;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;

namespace fentaVel.Common.Models.Packagemanagement.Visitors
{
    public sealed class ReassignObjectIdsVisitor : IPackageManagementObjectVisitor
    {
        private readonly IPackage _package;

        public ReassignObjectIdsVisitor(IPackage package)
        {
            _package = package;
        }

        public void Visit(IPackage obj)
        {
            obj.ObjectId = Guid.NewGuid();

            // Filters are visited before tables. Each filter repoints the FilterReference of the
            // associations it finds, and those associations receive their own new ids later, when
            // their table is visited.
            foreach (IFilter filter in obj.Filters)
            {
                filter.Accept(this);
            }

            foreach (ITable table in obj.Tables)
            {
                table.Accept(this);
            }
        }

        public void Visit(ITable obj)
        {
            obj.ObjectId = Guid.NewGuid();
            
            foreach (IDependency dependency in obj.Dependencies)
            {
                dependency.Accept(this);
            }

            foreach (IFilterAssociation filterAssociation in obj.FilterAssociations)
            {
                filterAssociation.Accept(this);
            }
        }

        public void Visit(IFilter obj)
        {
            // get filter assocations before changing object id
            var filterAssociations = _package.AllTablesAsFlatCollection()
                .SelectMany(x => x.FilterAssociations)
                .Where(x => x.FilterReference.Equals(obj.ObjectId))
                .ToList();

            obj.ObjectId = Guid.NewGuid();

            foreach (IFilterAssociation filterAssociation in filterAssociations)
            {
                filterAssociation.FilterReference = obj.ObjectId;
            }
        }

        public void Visit(IDateTimeRangeFixFilter obj)
        {
            // The range filter overloads only route to the shared IFilter logic.
            Visit((IFilter) obj);
        }

        public void Visit(INumericRangeFixFilter obj)
        {
            Visit((IFilter) obj);
        }

        public void Visit(IStringRangeFixFilter obj)
        {
            Visit((IFilter) obj);
        }

        public void Visit(IFilterAssociation obj)
        {
            obj.ObjectId = Guid.NewGuid();
        }
        
        public void Visit(IDependency obj)
        {
            obj.ObjectId = Guid.NewGuid();
            
            foreach (IDependencyField dependencyField in obj.DependencyFields)
            {
                dependencyField.Accept(this);
            }

            foreach (IDependencyAssociation dependencyAssociation in obj.DependencyAssociations)
            {
                // Tables linked through a dependency association are visited from here, so their
                // dependencies and filter associations are renewed recursively as well.
                dependencyAssociation.Accept(this);
                dependencyAssociation.Table.Accept(this);
            }
        }

        public void Visit(IDependencyAssociation obj)
        {
            obj.ObjectId = Guid.NewGuid();
        }

        public void Visit(IDependencyField obj)
        {
             // get dependency field assocations before changing object id

             var dependencyFieldAssocations = _package.GetDependencyFor(obj).DependencyAssociations
                .SelectMany(x => x.DependencyFieldAssociations)
                .Where(x => x.DependencyFieldReference.Equals(obj.ObjectId))
                .ToList();

             obj.ObjectId = Guid.NewGuid();

             foreach (IDependencyFieldAssociation dependencyFieldAssoctation in dependencyFieldAssocations)
             {
                 dependencyFieldAssoctation.DependencyFieldReference = obj.ObjectId;
             }

             // Transformation is used without a null check, so every field reached needs one, as
             // DependencyFieldValidator requires.
             obj.Transformation.Accept(this);
        }

        public void Visit(IDependencyFieldAssociation obj)
        {
            obj.ObjectId = Guid.NewGuid();
        }
        
        public void Visit(IDependencyTransformation obj)
        {
            obj.ObjectId = Guid.NewGuid();
        }

        public void Visit(IExpressionFilter obj)
        {
        }

        public void Visit(IPredefinedInputFilterTemplate obj)
        {
            obj.ObjectId = Guid.NewGuid();
        }

        public void Visit(IPredefinedInputFilterTemplateDownloadInformation obj)
        {
            obj.ObjectId = Guid.NewGuid();
        }

        public void Visit(IPredefinedInputFilterTemplateDownloadInformationTable obj)
        {
            obj.ObjectId = Guid.NewGuid();
        }
    }
}
