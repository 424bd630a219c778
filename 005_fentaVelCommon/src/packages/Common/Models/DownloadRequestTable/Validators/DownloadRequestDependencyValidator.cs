namespace fentaVel.Common.Models.DownloadRequest.Validators
{
    using System;
    using System.Linq;
    using Exceptions;
    using Interfaces;
    using PackageDataStructures.Validators;

    /// <summary>
    /// Validator functions to check a dependency between two tables (or the same table)
    /// for consistency.
    /// </summary>
    public static class DownloadRequestDependencyValidator
    {
        /// <summary>
        /// Validates a dependency.
        /// </summary>
        /// <param name="dependency">The dependency object to validate.</param>
        public static void Validate(IDownloadRequestDependency dependency)
        {
            // validate names
            DependencyDataStructureValidator.Validate(dependency);

            ValidateAtLeastOneDependencyFieldPresent(dependency);

            // validate dependency fields and check resulting names
            foreach (var df in dependency.DependencyFields)
            {
                df.Validate();
            }

            ValidateDependencyFieldResultingNamesAreUnique(dependency);

            // validate dependency associations
            foreach (var da in dependency.DependencyAssociations)
            {
                da.Validate();
            }

            // check mapping dependency fields to dependency field associations
            ValidateDependencyFieldDependencyFieldAssociationMapping(dependency);
        }

        /// <summary>
        /// Check that there is at least one dependency field.
        /// </summary>
        /// <param name="dependency">The dependency object to validate.</param>
        private static void ValidateAtLeastOneDependencyFieldPresent(IDownloadRequestDependency dependency)
        {
            if (dependency.DependencyFields.Count == 0)
            {
                throw new ExporterException(
                        true,
                        ExceptionErrorCodes.DependencyNoDependencyFieldsPresent,
                        dependency.ObjectId);
            }
        }

        /// <summary>
        /// Makes sure that the names of all dependency fields are unique within the dependency.
        /// </summary>
        /// <param name="dependency">The dependency object to validate.</param>
        private static void ValidateDependencyFieldDependencyFieldNamesAreUnique(IDownloadRequestDependency dependency)
        {
            for (var i = 0; i < dependency.DependencyFields.Count; i++)
            {
                var df1 = dependency.DependencyFields[i];
                for (var j = 0; j < dependency.DependencyFields.Count; j++)
                {
                    if (i != j)
                    {
                        var df2 = dependency.DependencyFields[j];
                        if (df1.DependencyFieldName.Equals(df2.DependencyFieldName))
                        {
                            throw new ExporterException(
                                    true,
                                    ExceptionErrorCodes.DependencyFieldNamesNotUnique,
                                    new Guid[] { df1.ObjectId, df2.ObjectId, dependency.ObjectId });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes sure that the names of all resulting names are unique within the dependency.
        /// </summary>
        /// <param name="dependency">The dependency object to validate.</param>
        private static void ValidateDependencyFieldResultingNamesAreUnique(IDownloadRequestDependency dependency)
        {
            for (var i = 0; i < dependency.DependencyFields.Count; i++)
            {
                var df1 = dependency.DependencyFields[i];
                for (var j = 0; j < dependency.DependencyFields.Count; j++)
                {
                    if (i != j)
                    {
                        var df2 = dependency.DependencyFields[j];
                        if (df1.ResultingFieldName.Equals(df2.ResultingFieldName))
                        {
                            throw new ExporterException(
                                true,
                                ExceptionErrorCodes.DependencyResultingFieldNamesNotUnique,
                                new Guid[] { df1.ObjectId, df2.ObjectId, dependency.ObjectId });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes sure that every DependencyFieldAssociation in each DependencyAssociation is present exactly once in DependencyFields.
        /// </summary>
        /// <param name="dependency">The dependency object to validate.</param>
        private static void ValidateDependencyFieldDependencyFieldAssociationMapping(IDownloadRequestDependency dependency)
        {
            var dependencyFieldIds = dependency.DependencyFields.Select(x => x.ObjectId).ToList();
            foreach (var daItem in dependency.DependencyAssociations)
            {
                var fa = daItem.DependencyFieldAssociations;
                if (fa.Count < dependency.DependencyFields.Count)
                {
                    throw new ExporterException(
                        true,
                        ExceptionErrorCodes.DependencyFieldAssociationsTooFewMapped,
                        new Guid[] { daItem.ObjectId, dependency.ObjectId });
                }
                else if (fa.Count > dependency.DependencyFields.Count)
                {
                    throw new ExporterException(
                        true,
                        ExceptionErrorCodes.DependencyFieldAssociationsTooMuchMapped,
                        new Guid[] { daItem.ObjectId, dependency.ObjectId });
                }
                else
                {
                    foreach (var faItem in daItem.DependencyFieldAssociations)
                    {
                        if (!dependencyFieldIds.Contains(faItem.DependencyFieldReference))
                        {
                            throw new ExporterException(
                                true,
                                ExceptionErrorCodes.DependencyFieldAssociationNoMatchingDependencyField,
                                new Guid[] { faItem.ObjectId, daItem.ObjectId, dependency.ObjectId });
                        }
                    }
                }
            }
        }
    }
}
