/*
 * Requires a table to have a non-blank name and alias and throws an ExporterException with the
 * table's ObjectId otherwise.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class TableDataStructureValidator
    {
        public static void Validate(ITableDataStructure obj)
        {
            // The name is checked first, so a table with both fields blank reports
            // TableNameNullOrWhitespace.
            ValidateName(obj.ObjectId, obj.Name);
            ValidateAlias(obj.ObjectId, obj.Alias);
        }

        public static void ValidateName(Guid objectId, string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new ExporterException(true, ExceptionErrorCodes.TableNameNullOrWhitespace, objectId);
        }

        public static void ValidateAlias(Guid objectId, string alias)
        {
            if (string.IsNullOrWhiteSpace(alias))
                throw new ExporterException(true, ExceptionErrorCodes.TableAliasNullOrWhitespace, objectId);
        }
    }
}
