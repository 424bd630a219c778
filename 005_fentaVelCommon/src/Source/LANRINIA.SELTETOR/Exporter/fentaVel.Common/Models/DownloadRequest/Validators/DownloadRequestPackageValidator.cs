/*
 * Validates one download request package in a fixed order: shared data-structure rules, at least
 * one table, each filter's and each table's own Validate, then rules that span the whole package.
 * The order matters because ValidateExpressions looks filters up with First, which only finds a
 * match for every association once ValidateFiltersInFilterAssociationsAreDefined has passed.
 * Per-table Validate iterates Tables, while the cross-checks use AllTablesAsFlatCollection. Rule
 * failures throw ExporterException with an error code, except expression problems, which throw
 * ArgumentException with a readable message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Validators;

namespace fentaVel.Common.Models.DownloadRequest.Validators
{
  public static class DownloadRequestPackageValidator
  {
    public static void Validate(IDownloadRequestPackage obj)
    {
      PackageDataStructureValidator.Validate(obj);

      ValidateAtLeastOneTablePresent(obj);

      foreach (var filter in obj.Filters)
        filter.Validate();

      foreach (var table in obj.Tables)
        table.Validate();

      ValidateFiltersInFilterAssociationsAreDefined(obj);

      ValidateFilterNameIgnoreCaseUnique(obj);
      ValidateTableAliasesUnique(obj);

      ValidateExpressions(obj);
    }

    private static void ValidateAtLeastOneTablePresent(IDownloadRequestPackage package)
    {
      if (package.Tables.Count == 0)
        throw new ExporterException(true, ExceptionErrorCodes.PackageNoTable, package.ObjectId);
    }

    private static void ValidateFiltersInFilterAssociationsAreDefined(IDownloadRequestPackage package)
    {
      // Collects the declared filter ids; the first association across all flattened tables whose
      // FilterReference is not among them throws with that association's id.
      var filterObjectIds = package.Filters.Select(x => x.ObjectId).ToList();

      var offending = package.AllTablesAsFlatCollection.SelectMany(x => x.FilterAssociations)
        .FirstOrDefault(x => !filterObjectIds.Contains(x.FilterReference));
      if (offending != null)
        throw new ExporterException(true, ExceptionErrorCodes.PackageNoFilterForFilterAssociation, offending.ObjectId);
    }

    private static void ValidateFilterNameIgnoreCaseUnique(IDownloadRequestPackage package)
    {
      // Compares every pair of filters by upper-cased name, so "Region" and "REGION" clash and
      // throw with both ids; expression filters are skipped on either side, so their names may
      // repeat.
      for (var i = 0; i < package.Filters.Count; i++)
      {
        var left = package.Filters[i];

        if (left is IDownloadRequestExpressionFilter) // we don't care about the Name
          continue;

        var leftName = left.Name.ToUpperInvariant();
        for (var a = 0; a < package.Filters.Count; a++)
        {
          if (i == a)
            continue;

          var right = package.Filters[a];

          if (right is IDownloadRequestExpressionFilter) // we don't care about the Name
            continue;

          if (leftName.Equals(right.Name.ToUpperInvariant()))
            throw new ExporterException(true, ExceptionErrorCodes.PackageFilterNameNotUnique,
              new[] { left.ObjectId, right.ObjectId });
        }
      }
    }

    private static void ValidateTableAliasesUnique(IDownloadRequestPackage package)
    {
      var allTables = package.AllTablesAsFlatCollection;

      for (var i = 0; i < allTables.Count; i++)
      {
        var left = allTables[i];

        for (var a = 0; a < allTables.Count; a++)
        {
          if (i == a)
            continue;

          var right = allTables[a];
          // Unlike filter names, aliases use default string equality, which is case-sensitive, so
          // "t1" and "T1" may coexist.
          if (left.Alias.Equals(right.Alias))
            throw new ExporterException(true, ExceptionErrorCodes.PackageTableAliasNotUnique,
              new[] { left.ObjectId, right.ObjectId });
        }
      }
    }

    private static void ValidateExpressions(IDownloadRequestPackage package)
    {
      foreach (var table in package.AllTablesAsFlatCollection)
      {
        foreach (var filterAssociation in table.FilterAssociations)
        {
          // First finds a match here because the earlier defined-filter check already threw for
          // any unmatched reference; otherwise it would throw InvalidOperationException.
          var filter = package.Filters.First(it => it.ObjectId == filterAssociation.FilterReference);

          // The ISEXPRESSION mapping may only point at an expression filter; this comparison is
          // case-sensitive.
          if (filterAssociation.FieldMapping == "ISEXPRESSION")
          {
            if (filter.FilterType != EFilterType.Expression)
              throw new ArgumentException("Table '" + table.Alias + "' is referencing an 'ISEXPRESSION' field, but the referenced filter '" + filter.Name +
                                          "' is not an expression");
          }

          if (filter.FilterType == EFilterType.Expression)
          {
            var expression = filter as IDownloadRequestExpressionFilter;
            if (expression != null)
            {
              var fields = new HashSet<string>();
              GetFieldsAndValidateExpressions(expression, fields);

              // Every non-empty field name used anywhere in the expression tree must exist in this
              // table; null or empty names, such as a side with no field, are ignored.
              foreach (var field in fields)
                if (!string.IsNullOrEmpty(field))
                  if (!table.Fields.Any(it => it.FieldName == field))
                    throw new ArgumentException("Expression filter '" + expression.Name + "' is missing field '" + field +
                                                "' in table '" + table.Alias + "'");
            }
          }
        }
      }
    }

    /// <summary>
    /// Walks an expression tree depth-first: validates both side filters, adds both side field
    /// names to the set, and recurses into sides that are expressions themselves. Example: sides
    /// (filter F, "Amount") and (expression E, "") where E has sides "Qty" and "Price" yield
    /// {"Amount", "", "Qty", "Price"}.
    /// </summary>
    private static void GetFieldsAndValidateExpressions(IDownloadRequestExpressionFilter expression, ISet<string> result)
    {
      expression.LeftSide.Key.Validate();
      expression.RightSide.Key.Validate();

      result.Add(expression.LeftSide.Value);
      result.Add(expression.RightSide.Value);

      if (expression.LeftSide.Key.FilterType == EFilterType.Expression)
      {
        var asExpression = expression.LeftSide.Key as IDownloadRequestExpressionFilter;
        if (asExpression != null)
          GetFieldsAndValidateExpressions(asExpression, result);
      }

      if (expression.RightSide.Key.FilterType == EFilterType.Expression)
      {
        var asExpression = expression.RightSide.Key as IDownloadRequestExpressionFilter;
        if (asExpression != null)
          GetFieldsAndValidateExpressions(asExpression, result);
      }
    }
  }
}
