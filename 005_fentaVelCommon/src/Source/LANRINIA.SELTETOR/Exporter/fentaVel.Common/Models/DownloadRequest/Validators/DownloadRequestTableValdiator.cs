/*
 * Validates one download request table: shared table data-structure rules, at least one field,
 * each filter association's and each dependency's own Validate, then cross-checks that tie
 * associations and dependencies to the table's field list. Failures throw ExporterException whose
 * ids include the offending items and, for rules within the table, the table id. Tables are
 * checked one at a time here, while rules spanning tables, such as unique aliases, run in the
 * package validator.
 */
using System.Linq;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Validators;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestTableValdiator
  {
    public static void Validate(IDownloadRequestTable table)
    {
      TableDataStructureValidator.Validate(table);

      ValidateAtLeastOneFieldPresent(table);

      foreach (var filterAssociation in table.FilterAssociations)
        filterAssociation.Validate();

      foreach (var dependency in table.Dependencies)
        dependency.Validate();

      ValidateDependencyNameIgnoreCaseUniqueWithinTable(table);

      ValidateMappedFieldInFilterAssociationMustBeInTable(table);
      ValidateFilterMappingMustOnlyBeUsedOncePerField(table);
      ValidateDependencyFieldMustBeInTableFields(table);
    }

    private static void ValidateAtLeastOneFieldPresent(IDownloadRequestTable table)
    {
      if (table.Fields.Count == 0)
        throw new ExporterException(true, ExceptionErrorCodes.TableNoFields, table.ObjectId);
    }

    /// <summary>
    /// Compares every pair of dependency names case-insensitively; for example "Parent" and
    /// "parent" throw with both dependency ids and the table id.
    /// </summary>
    private static void ValidateDependencyNameIgnoreCaseUniqueWithinTable(IDownloadRequestTable table)
    {
      for (var i = 0; i < table.Dependencies.Count; i++)
      {
        var left = table.Dependencies[i];

        var leftName = left.Name.ToUpperInvariant();
        for (var a = 0; a < table.Dependencies.Count; a++)
        {
          if (i == a)
            continue;

          var right = table.Dependencies[a];
          if (leftName.Equals(right.Name.ToUpperInvariant()))
            throw new ExporterException(true, ExceptionErrorCodes.TableDependencyNameNotUnique,
              new[] { left.ObjectId, right.ObjectId, table.ObjectId });
        }
      }
    }

    private static void ValidateMappedFieldInFilterAssociationMustBeInTable(IDownloadRequestTable table)
    {
      var tableFieldNames = table.Fields.Select(field => field.FieldName).ToList();

      // Field mappings must match a field name exactly, case included, so "amount" does not match
      // field "Amount"; ISEXPRESSION is exempt here because the package validator checks
      // expression fields.
      foreach (var filterAssociation in table.FilterAssociations)
        if (!filterAssociation.FieldMapping.Equals("ISEXPRESSION") &&
            !tableFieldNames.Contains(filterAssociation.FieldMapping))
          throw new ExporterException(true, ExceptionErrorCodes.TableFieldInFilterAssociationNotPresent,
            new[]
            {
              filterAssociation.ObjectId, table.ObjectId
            });
    }

    private static void ValidateFilterMappingMustOnlyBeUsedOncePerField(IDownloadRequestTable table)
    {
      // Mappings are compared case-insensitively, so "Amount" and "AMOUNT" collide; since
      // ISEXPRESSION is compared too, a table can hold at most one expression association.
      for (var i = 0; i < table.FilterAssociations.Count; i++)
      {
        var left = table.FilterAssociations[i];
        var leftFieldmapping = left.FieldMapping.ToUpperInvariant();

        for (var a = 0; a < table.FilterAssociations.Count; a++)
        {
          if (i == a)
            continue;

          var right = table.FilterAssociations[a];
          if (leftFieldmapping.Equals(right.FieldMapping.ToUpperInvariant()))
            throw new ExporterException(true, ExceptionErrorCodes.TableFieldInFilterMappingUsedMoreThanOnce,
              new[] { left.ObjectId, right.ObjectId, table.ObjectId });
        }
      }
    }

    private static void ValidateDependencyFieldMustBeInTableFields(IDownloadRequestTable table)
    {
      var tableFieldNames = table.Fields.Select(field => field.FieldName).ToList();

      // Each field of each dependency must name an existing table field, exact case; the error
      // carries the dependency field's id and the table id.
      foreach (var dependency in table.Dependencies)
      foreach (var dependencyField in dependency.DependencyFields)
        if (!tableFieldNames.Contains(dependencyField.DependencyFieldName))
          throw new ExporterException(true, ExceptionErrorCodes.TableDependencyFieldNotPresent,
            new[]
            {
              dependencyField.ObjectId, table.ObjectId
            });
    }
  }
}
