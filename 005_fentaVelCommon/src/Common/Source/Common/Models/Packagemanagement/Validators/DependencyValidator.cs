/*
 * Checks an IDependency and throws an ExporterException with a specific error code at the first
 * rule it breaks. Validate runs the checks in a fixed order: the data-structure check, at least
 * one dependency field, each field's own Validate, unique resulting field names, each
 * association's own Validate, and last the mapping of associations onto fields by ObjectId.
 * Because the first failure throws, reordering the calls changes which error code a caller gets
 * for input that breaks several rules.
 */
namespace fentaVel.Common.Models.Packagemanagement.Validators
{
    using System;
    using System.Linq;
    using Exceptions;
    using Interfaces;
    using PackageDataStructures.Validators;

    /// <summary>
    ///     Validator class for <see cref="IDependency" />
    /// </summary>
    public static class DependencyValidator
    {
        /// <summary>
        ///     Validates the <see cref="IDependency" />
        /// </summary>
        /// <param name="dependency">The dependency to validate.</param>
        /// <exception cref="ExporterException">Thrown if dependency is not valid.</exception>
        public static void Validate(IDependency dependency)
        {
            DependencyDataStructureValidator.Validate(dependency);
            // Rejecting an empty field list here matters for the mapping check. With zero fields,
            // that check would accept any association that has no field associations at all.
            ValidateAtLeastOneDependencyFieldPresent(dependency);
            foreach (IDependencyField dependencyField in dependency.DependencyFields)
            {
                dependencyField.Validate();
            }

            // Runs only after every field has passed its own Validate.
            ValidateDependencyFieldResultingNamesAreUnique(dependency);
            foreach (IDependencyAssociation dependencyAssociation in dependency.DependencyAssociations)
            {
                dependencyAssociation.Validate();
            }

            // Runs last because it compares each association against the field list that the
            // earlier steps already accepted.
            ValidateDependencyFieldDependencyFieldAssociationMapping(dependency);
        }

        private static void ValidateAtLeastOneDependencyFieldPresent(IDependency dependency)
        {
            if (dependency.DependencyFields.Count == 0)
            {
                throw new ExporterException(true, ExceptionErrorCodes.DependencyNoDependencyFieldsPresent, dependency.ObjectId);
            }
        }

        /// <exception cref="ExporterException">Thrown if dependency names are not unique</exception>
        private static void ValidateDependencyFieldDependencyFieldNamesAreUnique(IDependency dependency)
        {
            for (int i = 0; i < dependency.DependencyFields.Count; i++)
            {
                IDependencyField dependencyField = dependency.DependencyFields[i];
                for (int j = 0; j < dependency.DependencyFields.Count; j++)
                {
                    if (i != j)
                    {
                        IDependencyField otherDependencyField = dependency.DependencyFields[j];
                        if (dependencyField.DependencyFieldName.Equals(otherDependencyField.DependencyFieldName))
                        {
                            throw new ExporterException(
                                true,
                                ExceptionErrorCodes.DependencyFieldNamesNotUnique,
                                new[] { dependencyField.ObjectId, otherDependencyField.ObjectId, dependency.ObjectId });
                        }
                    }
                }
            }
        }

        private static void ValidateDependencyFieldResultingNamesAreUnique(IDependency dependency)
        {
            // Compares every ordered pair with i != j and throws at the first clash found. For
            // resulting names [X, Y, X] it stops at i = 0, j = 2, and the exception carries the
            // ObjectIds of fields 0 and 2, then the dependency's ObjectId.
            for (int i = 0; i < dependency.DependencyFields.Count; i++)
            {
                IDependencyField dependencyField = dependency.DependencyFields[i];
                for (int j = 0; j < dependency.DependencyFields.Count; j++)
                {
                    if (i != j)
                    {
                        IDependencyField otherDependencyField = dependency.DependencyFields[j];
                        if (dependencyField.ResultingFieldName.Equals(otherDependencyField.ResultingFieldName))
                        {
                            throw new ExporterException(
                                true,
                                ExceptionErrorCodes.DependencyResultingFieldNamesNotUnique,
                                new[] { dependencyField.ObjectId, otherDependencyField.ObjectId, dependency.ObjectId });
                        }
                    }
                }
            }
        }

        private static void ValidateDependencyFieldDependencyFieldAssociationMapping(IDependency dependency)
        {
            // These ObjectIds are the only valid targets for a field association's
            // DependencyFieldReference below.
            var fieldObjectIds = dependency.DependencyFields.Select(x => x.ObjectId).ToList();
            foreach (IDependencyAssociation dependencyAssociation in dependency.DependencyAssociations)
            {
                var associations = dependencyAssociation.DependencyFieldAssociations;
                // Together with the next check, this requires each association to hold exactly as
                // many field associations as there are fields. With 3 fields, 2 entries raise
                // TooFewMapped and 4 raise TooMuchMapped.
                if (associations.Count < dependency.DependencyFields.Count)
                {
                    throw new ExporterException(
                        true,
                        ExceptionErrorCodes.DependencyFieldAssociationsTooFewMapped,
                        new[] { dependencyAssociation.ObjectId, dependency.ObjectId });
                }

                if (associations.Count > dependency.DependencyFields.Count)
                {
                    throw new ExporterException(
                        true,
                        ExceptionErrorCodes.DependencyFieldAssociationsTooMuchMapped,
                        new[] { dependencyAssociation.ObjectId, dependency.ObjectId });
                }

                foreach (IDependencyFieldAssociation dependencyFieldAssociation in dependencyAssociation.DependencyFieldAssociations)
                {
                    // The count must also be matched by valid targets. The first entry whose
                    // reference is not one of this dependency's field ObjectIds raises an error
                    // naming that entry, its association and the dependency.
                    if (!fieldObjectIds.Contains(dependencyFieldAssociation.DependencyFieldReference))
                    {
                        throw new ExporterException(
                            true,
                            ExceptionErrorCodes.DependencyFieldAssociationNoMatchingDependencyField,
                            new[] { dependencyFieldAssociation.ObjectId, dependencyAssociation.ObjectId, dependency.ObjectId });
                    }
                }
            }
        }
    }
}
