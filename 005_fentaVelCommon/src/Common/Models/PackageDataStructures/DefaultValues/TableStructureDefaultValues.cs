namespace fentaVel.Common.Models.PackageDataStructures.DefaultValues {
    /// <summary>
    /// Defaultvalues for <see cref="Packagemanagement.Interfaces.ITable"/>
    /// </summary>
    public static class TableStructureDefaultValues {
        /// <summary>
        /// Special Value which will be used in the Migration Logic...
        /// If this value is used as the Field Name the Migration Logic will not create .. all Fields in the table will only reference the table with a comma seperated list 
        /// Should only be used very rarely and even than only for internal DB Structures not on Client DBs !!
        /// </summary>
        public const string MigrationDummyFieldName = "DUMMY_MIGRATION_FIELD";

        /// <summary>
        /// Special Value which will be used in the Migration Logic...
        /// If this value is sed within a Dependency Project the result set of the dependency will contain a single field per Value contained within the dependency (all kind of for group by)
        /// </summary>
        public const string MigrationDummyTableName = "DUMMY_MIGRATION_TABLE_NAME";

        /// <summary>
        /// Special Value which will be used in the Migration Logic...
        /// If this value is used as the Table Name the Migration Logic will result in a single field count(*)
        /// </summary>
        public const string MigrationDummyTableAlias = "DUMMY_MIGRATION_TABLE_ALIAS";

        /// <summary>
        /// Special Value which will be used in the Migration Logic...
        /// If this value is contained as a single value in the Output Fields Collection of a table and `'SelectMaxFields` is set to true, 
        /// the Migration Logic will create all fields within that Table based on the Metadatamanagement
        /// </summary>
        public const string SelectMaxFieldsDummyField = "SELECT_MAX_FIELDS_DUMMY";
    }
}
