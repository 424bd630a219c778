/*
 * Checks identifiers for packages and predefined input filter templates by trimming them,
 * comparing their length and matching an anchored pattern. The two public methods choose a
 * strategy, Validate maps it to a length and pattern, and ValidateIdentifier returns a result code
 * rather than throwing.
 */
using System;

namespace fentaVel.Common.Helpers
{
    public static class IdentifierValidationHelper
    {
        /// <summary>
        /// Matches PCKG, then UD or TE, then four digits, which adds up to the 12 characters in
        /// PackageIdentifierLength.
        /// </summary>
        private const string PackageIdentifierRegex = @"^PCKG-(UD|TE)-\d{4}$";
        private const string PredefinedInputFilterTemplateIdRegex = @"^PDIT-\d{4}$";

        enum IdentifierStrategy
        {
            Package,
            PredefinedInputFilterTemplate
        }

        private const int
            PackageIdentifierLength = 12,
            PredefinedInputFilterTemplateIdLength = 9;

        public enum IdentifierValidationResult
        {
            Ok,
            NullOrWhitespace,
            Pattern
        }

        /// <summary>
        /// Null, empty or whitespace input gives NullOrWhitespace. Any other input is trimmed
        /// first, so " PCKG-TE-0042 " passes while "PCKG-XX-0042" gives Pattern. The length test
        /// rejects wrong sizes before a Regex is built, and a new Regex is built on every call.
        /// </summary>
        private static IdentifierValidationResult ValidateIdentifier(string identifier, int length, string regex)
        {
            if (string.IsNullOrWhiteSpace(identifier))
                return IdentifierValidationResult.NullOrWhitespace;

            var trim = identifier.Trim();
            if (trim.Length != length)
                return IdentifierValidationResult.Pattern;

            var regexClass = new System.Text.RegularExpressions.Regex(regex);
            if (regexClass.IsMatch(trim))
                return IdentifierValidationResult.Ok;

            return IdentifierValidationResult.Pattern;
        }

        private static IdentifierValidationResult Validate (string identifier, IdentifierStrategy strategy)
        {
            switch (strategy)
            {
                case IdentifierStrategy.Package:
                    return ValidateIdentifier(identifier, PackageIdentifierLength, PackageIdentifierRegex);
                case IdentifierStrategy.PredefinedInputFilterTemplate:
                    return ValidateIdentifier(identifier, PredefinedInputFilterTemplateIdLength, PredefinedInputFilterTemplateIdRegex);
			    // Reached only by a strategy value other than the two listed.
			    default:
				    throw new InvalidOperationException();
            }
        }

        public static IdentifierValidationResult ValidatePackageIdentifier(string packageIdentifier)
            => Validate(packageIdentifier, IdentifierStrategy.Package);

        public static IdentifierValidationResult ValidatePredefinedInputFilterTemplateId(string templateId)
            => Validate(templateId, IdentifierStrategy.PredefinedInputFilterTemplate);
    }
}
