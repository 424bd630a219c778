namespace fentaVel.Common.Models.DownloadRequest.Validators
{
    using System;
    using System.Linq;
    using Exceptions;
    using Interfaces;

    /// <summary>
    /// Validator functions to check a dependency association of a dependency between two tables (or the same table)
    /// for consistency.
    /// </summary>
    public static class DownloadRequestDependencyAssociationValidator
    {
        /// <summary>
        /// Validates a dependency association.
        /// </summary>
        /// <param name="dependencyAssociation">The dependency association object to validate.</param>
        public static void Validate(IDownloadRequestDependencyAssociation dependencyAssociation)
        {
            ValidateTableNotNull(dependencyAssociation);
            ValidateMustHaveAtLeastOneDependcyFieldAssociation(dependencyAssociation);

            // validate dependency field associations
            foreach (var i in dependencyAssociation.DependencyFieldAssociations)
            {
                i.Validate();
            }
            ValidateFieldNamesOfDependencyFieldsMustBeUnique(dependencyAssociation);
            ValidateAllDependencyFieldAssociationsMustBeInTable(dependencyAssociation);
        }

        /// <summary>
        /// Validates that the table is not null.
        /// </summary>
        /// <param name="dependencyAssociation">The dependency association object to validate.</param>
        private static void ValidateTableNotNull(IDownloadRequestDependencyAssociation dependencyAssociation)
        {
            if (dependencyAssociation.Table == null)
            {
                throw new ExporterException(
                        true,
                        ExceptionErrorCodes.DependencyAssociationTableNull,
                        dependencyAssociation.ObjectId);
            }

            // check and validate table
            dependencyAssociation.Table.Validate();
        }

        /// <summary>
        /// There must be at least one dependency field association.
        /// </summary>
        /// <param name="dependencyAssociation">The dependency association object to validate.</param>
        private static void ValidateMustHaveAtLeastOneDependcyFieldAssociation(IDownloadRequestDependencyAssociation dependencyAssociation)
        {
            if (dependencyAssociation.DependencyFieldAssociations.Count == 0)
            {
                throw new ExporterException(
                        true,
                        ExceptionErrorCodes.DependencyAssociationNoFieldAssociation,
                        dependencyAssociation.ObjectId);
            }
        }

        /// <summary>
        /// The names of all dependency fields must be unique.
        /// </summary>
        /// <param name="dependencyAssociation">The dependency association object to validate.</param>
        private static void ValidateFieldNamesOfDependencyFieldsMustBeUnique(IDownloadRequestDependencyAssociation dependencyAssociation)
        {
            for (var i = 0; i < dependencyAssociation.DependencyFieldAssociations.Count; i++)
            {
                var dfa1 = dependencyAssociation.DependencyFieldAssociations[i];
                for (var j = 0; j < dependencyAssociation.DependencyFieldAssociations.Count; j++)
                {
                    if (i != j)
                    {
                        var dfa2 = dependencyAssociation.DependencyFieldAssociations[j];
                        if (dfa1.FieldName.Equals(dfa2.FieldName))
                        {
                            throw new ExporterException(
                                    true,
                                    ExceptionErrorCodes.DependencyAssociationDependencyFieldNameNotUnique,
                                    new Guid[] { dfa1.ObjectId, dfa2.ObjectId });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// All dependency field names must exist in the request table.
        /// </summary>
        /// <param name="dependencyAssociation">The dependency association object to validate.</param>
        private static void ValidateAllDependencyFieldAssociationsMustBeInTable(IDownloadRequestDependencyAssociation dependencyAssociation)
        {
            var existingDependencyFieldNames = dependencyAssociation.Table.Fields.Select(x => x.FieldName).ToList<string>();
            foreach (var dependencyField in dependencyAssociation.DependencyFieldAssociations)
            {
                if (!existingDependencyFieldNames.Contains(dependencyField.FieldName))
                {
                    throw new ExporterException(
                        true,
                        ExceptionErrorCodes.DependencyAssociationDependencyFieldNameNotInTable,
                        new Guid[] { dependencyField.ObjectId, dependencyAssociation.Table.ObjectId });
                }
            }
        }
    }
}
