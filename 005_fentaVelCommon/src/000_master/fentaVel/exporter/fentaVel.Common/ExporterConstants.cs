/*
 * Holds fixed identity strings, a date format pattern, size limits, connection defaults and a base
 * version from which every version string below is derived.
 */
using System;
using fentaVel.Common.Models.SapConnection;

namespace fentaVel.Common
{
    public static class ExporterConstants
    {
        public const string CompanyName = "Fabrikam:GmbH";
        public const string CompanyNameClean = "FabrikamGmbH";
        public const string ProductName = "Fabrikam:Exporter";
        public const string ProductNameClean = "fentaVel";
        public const string ProductUrl = "http://www.fabrikam.example/";
        public const string Email = "tech@fabrikam.example";
        public const string WebserviceAddressOnlineActivation = "http://fabrikam.example/ProductActivation/ActivationService.asmx";

        public const string DateFormat = "yyyyMMdd";

        private const int Million = 1000000;

        /// <summary>
        /// Parsed once when the class is initialized. The four parts give Major 4, Minor 1, Build 9
        /// and Revision 142, and the properties below read them. A three-part string would give
        /// Revision -1, and ExporterBuild would then end in ".-1".
        /// </summary>
        public static Version ExporterBaseVersion { get; } = Version.Parse("4.1.9.142");

        public static int MajorVersion => ExporterBaseVersion.Major;

        public static int MinorVersion => ExporterBaseVersion.Minor;

        public static int BuildVersion => ExporterBaseVersion.Build;

        /// <summary>
        /// Evaluated on each access rather than stored. It returns the full four-part text,
        /// 4.1.9.142.
        /// </summary>
        public static string ExporterToken => $"{ExporterBaseVersion}";

        /// <summary>
        /// Gives "4.1", while ExporterBuild gives "9.142", so together they cover all four parts of
        /// ExporterToken.
        /// </summary>
        public static string ExporterVersion => $"{MajorVersion}.{MinorVersion}";

        public static string ExporterBuild => $"{BuildVersion}.{ExporterBaseVersion.Revision}";

        /// <summary>
        /// A public const value is copied into each assembly that uses it when that assembly is
        /// compiled. Changing one of these therefore takes effect elsewhere only after those
        /// assemblies are rebuilt. ExporterBaseVersion is a property, so it is read at run time.
        /// </summary>
        public const string StandardRfcFunctionName = "/SELDELOR/RFC_SAPCONNECTOR";
        public const ERfcFunctionType StandardRfcFunctionType = ERfcFunctionType.Three;
        public const EConnectionType StandardConnectionType = EConnectionType.NetweaverRfc;
        public const int MaxStreamBufferSize = 4096;
        public const string AclImportDummyField = "DUMMY_FIELD_ACL_IMPORT";
        public const int MaxWidthSmallFunctionModule = 2048;
        public const int MaxWidthLargeFunctionModule = 8000;
        public const int ExpirationWarningInDays = 90;
        public const int MaxRowCount = 15000;
        public const int MinDownloadPackageSize = 5000;
        /// <summary>
        /// Resolves to 1,000,000, against the lower bound of 5000 above.
        /// </summary>
        public const int MaxDownloadPackageSize = Million;
    }
}
