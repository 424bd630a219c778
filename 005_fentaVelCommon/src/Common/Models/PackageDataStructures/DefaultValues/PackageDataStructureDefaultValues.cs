namespace fentaVel.Common.Models.PackageDataStructures.DefaultValues {
    /// <summary>
    /// Defaultvalues for <see cref="IPackageDataStructure"/>
    /// </summary>
    public static class PackageDataStructureDefaultValues {
        /// <summary>
        /// Defaultvalue:"PCKG-UD-0000"
        /// </summary>
        public const string Identifier = "PCKG-UD-0000";

        /// <summary>
        /// Defaultvalue:<see cref="EPackageCategory.Userdefined"/>
        /// </summary>
        public const EPackageCategory Category = EPackageCategory.Userdefined;
    }
}
