/*
 * Declares the application's error codes as one public enumeration backed by int, in which each
 * member is given an explicit number, running without gaps or repeats from 0 at
 * UndefinedExporterError to 906 at OEMCantParseToBool. The #region blocks and the line comments
 * only group the members by the service, data manager or model their names point to, and they
 * leave no trace in the compiled type. Eleven members carry
 * ExceptionErrorCode(haveInnerExceptions: true). An enum value holds no attribute data, so that
 * flag can only be reached by reflecting on the member's field. Code that stores or passes a code
 * as a number relies on these assignments staying fixed, and code that uses the member name relies
 * on its spelling.
 */
namespace fentaVel.Common.Exceptions
{
    /// <summary>
    /// The various error codes of the application.
    /// </summary>
    public enum ExceptionErrorCodes
    {
        //General Error
        UndefinedExporterError = 0,
        /// <summary>
        /// UndefinedExporterError, just above, holds 0, which is also default(ExceptionErrorCodes).
        /// An unassigned field, a new array element, or the out value of a failed Enum.TryParse
        /// therefore reads as this member, not as an absence of a code. A caller that must tell an
        /// unset code apart from a reported undefined error cannot do it by the value alone.
        /// </summary>
        ExporterDirectoryCreationError = 1,
        /// <summary>
        /// There is no [Flags] attribute, and the values count upward instead of being powers of
        /// two, so codes must never be combined bitwise. For example,
        /// ExporterDirectoryCreationError (1) | ExporterBackupError (2) gives 3, which is
        /// ExporterServiceLicenseNotValid, an unrelated member. Each value stands for exactly one
        /// failure and is compared only for equality.
        /// </summary>
        ExporterBackupError = 2,

        //Service Errors
        ExporterServiceLicenseNotValid = 3,
        /// <summary>
        /// Every member states its own number, so moving a line to another place in the list leaves
        /// its value as it is. Editing the number on a line does the opposite: the name keeps
        /// compiling, but any integer 3 to 10 already written somewhere would then map back to a
        /// different member.
        /// </summary>
        ExporterServiceSessionInvalid = 4,
        ExporterServiceNotAuthorized = 5,
        /// <summary>
        /// Values 6 to 10 describe a broken condition on a parameter in general terms. Nothing in
        /// the enum records which parameter failed or which operation checked it, so only the
        /// condition itself is carried by the value.
        /// </summary>
        ExporterServiceParameterMustNotBeDefault = 6,
        ExporterServiceParameterMustNotBeNull = 7,
        ExporterServiceParameterMustNotBeNullOrWhitespace = 8,
        ExporterServiceParameterMustNotBeNullOrHaveElements = 9,
        ExporterServiceParameterMustBeGreaterThanOrEqual = 10,

        //Privacy Protection errors
        PrivacyProtectionServicePrivacyProtectionLevelInvalid = 11,
        /// <summary>
        /// The numbering is dense from 0 to 906, so a group cannot grow in place. A new privacy,
        /// user or connection code placed next to these members still has to take 907 or a higher
        /// value, because 13 and 14 are already used by UserDoesNotExist and
        /// SapConnectionDoesNotExist. The position in the source and the value can therefore drift
        /// apart, and that is allowed.
        /// </summary>
        PrivacyProtectionServicePrivacyProtectionLevelIsNotAllowed = 12,

        //Usermanagment Errors
        UserDoesNotExist = 13,

        //Connectionmanagement Errors
        SapConnectionDoesNotExist = 14,

        //Packages Constants
        PackageIdentifierValidationError = 15,
        /// <summary>
        /// The package identifier codes 15 to 17 sit apart from
        /// PackageManagementServiceGetPackagesPackageIdentifierNullOrWhitespace (174) and
        /// WrongPattern (175), and from PackageIdentifierNullOrWhitespace (489) and
        /// PackageIdentifierWrongPattern (490). The three sets have similar names but different
        /// numbers, so a handler matching on one set will not match the others.
        /// </summary>
        PackageIdentifierValidationNullOrWhitespaceError = 16,
        PackageIdentifierValidationPatternError = 17,

        //Errors of License Management Service
        LicenseNotInitializedError = 18,
        /// <summary>
        /// Codes 18 to 47 cover license management. Several operations have a run of specific codes
        /// that ends with one plain Error member. ChangeSerial uses 20 to 22 and then 23,
        /// ImportLicenseActivationFile uses 28 to 39 and then 40, and RegisterSystemNumber uses 42
        /// and 43 and then 44. A new specific code for such an operation cannot be fitted in before
        /// its Error member without renumbering.
        /// </summary>
        LicenseManagmentServiceGetLicenseError = 19,
        LicenseManagementServiceChangeSerialLicenseStateInvalid = 20,
        LicenseManagementServiceChangeSerialSerialAlreadyInUse = 21,
        LicenseManagementServiceChangeSerialSaveError = 22,
        LicenseManagementServiceChangeSerialError = 23,
        LicenseManagementServiceGetLicensingStateError = 24,
        LicenseManagementServiceGetTargetFormatsError = 25,
        LicenseManagementServiceDownloadRequestFileStateIllegalForDownloadError = 26,
        LicenseManagementServiceDownloadRequestFileError = 27,
        LicenseManagementServiceImportLicenseActivationFileNotEnoughUsersError = 28,
        LicenseManagementServiceImportLicenseActivationFileNotEnoughAdministratorsError = 29,
        LicenseManagementServiceImportLicenseActivationFileWrongSerialNumberError = 30,
        LicenseManagementServiceImportLicenseActivationFileWrongHardwareKeyError = 31,
        LicenseManagementServiceImportLicenseActivationFileStateIllegalForImportingLicenseError = 32,
        LicenseManagementServiceImportLicenseActivationFileTooManyRegisteredSystemsError = 33,
        LicenseManagementServiceImportLicenseActivationFileSaveError = 34,
        LicenseManagementServiceImportLicenseActivationFileParserError = 35,
        LicenseManagementServiceImportLicenseActivationFileSignatureError = 36,
        LicenseManagementServiceImportLicenseActivationFileChallengeTokenMissingError = 37,
        LicenseManagementServiceImportLicenseActivationFileChallengeTokenMismatchError = 38,
        LicenseManagementServiceImportLicenseActivationFileLicenseDeserializationError = 39,
        LicenseManagementServiceImportLicenseActivationFileError = 40,
        LicenseManagementServiceIsSystemNumberRegistredError = 41,
        LicenseManagementServiceRegisterSystemNumberLimitError = 42,
        LicenseManagementServiceRegisterSystemNumberSaveError = 43,
        LicenseManagementServiceRegisterSystemNumberError = 44,
        LicenseManagementServiceMarkLicenseForUpgradeInvalidLicenseStateError = 45,
        LicenseManagementServiceMarkLicenseForUpgradeSaveError = 46,
        LicenseManagementServiceMarkLicenseForUpgradeError = 47,

        //Errors of License Validation
        LicenseValidationLicenseControlSignatureInvalid = 48,
        /// <summary>
        /// Codes 48 to 53 form the license validation group. LicneseValidationSerialsDoNotMatch
        /// (51) keeps its name as written, and code must refer to it by exactly that identifier.
        /// Renaming it would change its ToString and Enum.Parse form, but not its value 51.
        /// </summary>
        LicenseValidationLicenseInfoSignatureInvalid = 49,
        LicenseValidationLicenseExpired = 50,
        LicneseValidationSerialsDoNotMatch = 51,
        LicenseValidationHardwareKeyChange = 52,
        LicenseValidationTooManyUsers = 53,

        /// <summary>
        /// The serial checks start a new run at 54 after a blank line, with no heading comment.
        /// Missing headings have no effect: the member is just as much part of the enum as the
        /// members under a #region.
        /// </summary>
        LicenseSerialNullOrEmpty = 54,
        LicenseSerialLengthInvalid = 55,
        LicenseSerialInvalidCharacter = 56,
        /// <summary>
        /// The five block members from First to Fifth have the consecutive values 57 to 61, so the
        /// value minus 56 gives the block position. For LicenseSerialThirdBlockInvalid, 59 − 56 =
        /// 3. This relation holds only while the five stay adjacent and in this order, so any code
        /// that relies on it depends on that layout.
        /// </summary>
        LicenseSerialFirstBlockInvalid = 57,
        LicenseSerialSecondBlockInvalid = 58,
        LicenseSerialThirdBlockInvalid = 59,
        LicenseSerialFourthBlockInvalid = 60,
        LicenseSerialFifthBlockInvalid = 61,
        LicenseSerialIsNullOrWhiteSpace = 62,
        LicenseSerialResultNotValid = 63,
        LicenseLicenseInfoIsNull = 64,
        /// <summary>
        /// Codes 64 to 73 each name one field of the license info that is null, blank or default.
        /// Each field has its own value, so a caller can report exactly which field failed instead
        /// of one shared code.
        /// </summary>
        LicenseInfoSerialIsNullOrWhiteSpace = 65,
        LicenseInfoHardwareKeyIsNullOrWhiteSpace = 66,
        LicenseInfoCreationDateIsNullOrDefault = 67,
        LicenseInfoActivationDateIsNullOrDefault = 68,
        LicenseInfoExpirationDateIsNullOrDefault = 69,
        LicenseInfoUsersIsNull = 70,
        LicenseInfoRegisteredSystemsIsNull = 71,
        LicenseInfoSourcesIsNull = 72,
        LicenseInfoExportFormatsIsNull = 73,

        //Error Login
        LoginErrorLicenseIsInvalidAndIsTypeUser = 74,

        #region Errors of ConnectionService

        ConnectionServiceConnectionNotPresent = 75,
        /// <summary>
        /// ConnectionErpException (76) is the first member marked with
        /// ExceptionErrorCode(haveInnerExceptions: true). An attribute on the line before a member
        /// binds to that member's field just as it does when written on the same line, as later
        /// members do. Removing it changes only what reflection on this field returns; the value 76
        /// stays the same.
        /// </summary>
        [ExceptionErrorCode(haveInnerExceptions: true)]
        ConnectionErpException = 76,
        ConnectionMigrationErrorNoAdministratorDefined = 77,
        ConnectionMigrationErrorLoadConnections = 78,
        /// <summary>
        /// Connection validation takes 79 to 92, and credential validation continues at 93 to 109
        /// within the same region. The region headings are labels only, so the ConnectionService
        /// group here in fact spans 75 to 143, the longest unbroken run in the enum.
        /// </summary>
        ConnectionValidationConnectionNull = 79,
        ConnectionValidationDescriptionNullOrWhiteSpace = 80,
        ConnectionvalidationDescriptionNoValidFilename = 81,
        ConnectionValidationServerNameNullOrWhitespace = 82,
        ConnectionValidationSidNullOrWhitespace = 83,
        /// <summary>
        /// ConnectionValidationSidTooLong (84), CredentialsValidationClientTooLong (96) and
        /// CredentialsValidationLanguageTooLong (98) record only that a length was exceeded. The
        /// enum holds no limit, so changing a maximum length never requires a change here.
        /// </summary>
        ConnectionValidationSidTooLong = 84,
        ConnectionValidationRfcFunctionNameNullOrWhitespace = 85,
        ConnectionValidationVariableStringLengthMustBeGreaterThanZero = 86,
        ConnectionValidationLogonGroupIsNullOrWhitespace = 87,
        ConnectionValidationSystemNumberNullOrWhitespace = 88,
        ConnectionValidationSecurityLevelOutOfRange = 89,
        /// <summary>
        /// Codes 89 to 92 follow a four-step pattern: SecurityLevelOutOfRange, a
        /// Use…PasswordInvalid, a …PasswordNotSet, and an …InvalidOperation. The same pattern
        /// appears again at 234 to 237 for global settings and at 238 to 241 for user security
        /// settings. Each family has its own numbers, so the connection-level code 89 is never
        /// equal to the global 234 or the user-level 238.
        /// </summary>
        ConnectionValidationUseConnectionWidePasswordInvalid = 90,
        ConnectionValidationConnectionWidePasswordNotSet = 91,
        ConnectionValidationConnectionWideInvalidOperation = 92,
        CredentialsValidationCredentialMustNotBeNull = 93,
        CredentialsValidationTestDownloadTableNameMustNotBeNullOrWhitespace = 94,
        CredentialsValidationClientMustNotBeNullOrWhitespace = 95,
        CredentialsValidationClientTooLong = 96,
        CredentialsValidationLanguageMustNotBeNullOrWhitespace = 97,
        CredentialsValidationLanguageTooLong = 98,
        CredentialsValidationDetailsMustNotBeNull = 99,
        CredentialsDetailsSncTypeError = 100,
        CredentialsDetailsSncPartnerNameMustNotBeNullOrWhitespace = 101,
        CredentialsDetailsSncIndividualMustHaveLibraryPath = 102,
        CredentialsDetailsSncUsernameAvailableButNoPassword = 103,
        CredentialsDetailsSncPasswordAvailableButNoUsername = 104,
        /// <summary>
        /// Three quote-related password codes exist: 105 for SNC credentials, 109 for
        /// username/password credentials, and 675 for SQL Server authentication. Each case has its
        /// own number, so a handler that tests for one of them does not catch the other two.
        /// </summary>
        CredentialsDetailsSncPasswordContainsQuotes = 105,
        CredentialsDetailsUsernamePasswordTypeError = 106,
        CredentialsDetailsUsernamePasswordUsernameMustNotBeNullOrWhitespace = 107,
        CredentialsDetailsUsernamePasswordPasswordMustNotBeNullOrWhitespace = 108,
        CredentialsDetailsPasswordContainsQuotes = 109,
        /// <summary>
        /// Codes 110 to 143 cover the operations of the connection service. Add, Save, Delete,
        /// Clone and the various Get operations each have their own members instead of sharing a
        /// general "not found" or "save failed" value.
        /// </summary>
        ConnectionServiceAddNoCredentialProvided = 110,
        ConnectionServiceAddUserIsNotCredentialOwner = 111,
        ConnectionServiceAddConnectionIdAlreadyInUse = 112,
        ConnectionServiceAddConnectionError = 113,
        ConnectionServiceConnectionSaveError = 114,
        ConnectionServiceConnectionDeleteError = 115,
        ConnectionServiceCloneError = 116,
        ConnectionServiceCloneIdAlreadyInUseError = 117,
        ConnectionServiceLoadConnectionsError = 118,
        ConnectionServiceGetConnectionByIdConnectionNotFound = 119,
        ConnectionServiceGetConnectionByIdError = 120,
        ConnectionServiceTryGetConnectionById = 121,
        ConnectionServiceGetConnectionConnectionIdMustNotBeDefault = 122,
        ConnectionServiceGetConnectionCredentialIdMustNotBeDefault = 123,
        ConnectionServiceGetConnectionConnectionNotPresentNoAccessError = 124,
        ConnectionServiceGetConnectionCredentialNotPresentNoAccessError = 125,
        ConnectionServiceGetConnectionsConnectionIdsNullOrEmpty = 126,
        ConnectionServiceGetConnectionsConnectionNotPresent = 127,
        /// <summary>
        /// The add, save and delete credential codes appear in parallel triples. NoAccess uses 128,
        /// 129 and 130, and NotCredentialOwner uses 131, 132 and 133, so matching entries are 3
        /// apart. That offset comes only from the order of declaration; new members would be placed
        /// at 907 or above, so the offset is not a rule that code can compute with.
        /// </summary>
        ConnectionServiceAddCredentialConnectionNoAccess = 128,
        ConnectionServiceSaveCredentialConnectionNoAccess = 129,
        ConnectionServiceDeleteCredentialConnectionNoAccess = 130,
        ConnectionServiceAddCredentialUserNotCredentialOwner = 131,
        ConnectionServiceSaveCredentialUserNotCredentialOwner = 132,
        ConnectionServiceDeleteCredentialUserNotCredentialOwner = 133,
        ConnectionServiceAddCredentialCredentialIdAlreadyInUse = 134,
        /// <summary>
        /// Codes 134 to 140 mix the ConnectionService and Connection prefixes for credential
        /// persistence. The value alone decides identity, so a caller must use the exact member.
        /// For example, ConnectionSaveCredentialSaveError is 138, while
        /// ConnectionServiceAddCredentialSaveError is 135.
        /// </summary>
        ConnectionServiceAddCredentialSaveError = 135,
        ConnectionSaveCredentialCredentialNotPersisted = 136,
        ConnectionDeleteCredentialCredentialNotPersisted = 137,
        ConnectionSaveCredentialSaveError = 138,
        ConnectionServiceDeleteCredentialSaveError = 139,
        ConnectionServiceDeleteCredentialError = 140,
        ConnectionServiceGetInstallationNumberError = 141,
        ConnectionServiceSapConnectionExistsError = 142,
        ConnectionServiceSapConnectionsExistError = 143,

        #endregion

        #region Errors of SapConnectionManagementDataManager

        /// <summary>
        /// The SAP connection data manager takes 144 to 149, and the service takes the single value
        /// 150. The create, load, corruption, save, delete and update failures of the data file
        /// each have their own member, so code reporting a file problem can say at which step it
        /// happened.
        /// </summary>
        SapConnectionManagementDataLoadFileError = 144,
        SapConnectionManagementDataFileCorruptionError = 145,
        SapConnectionManagementDataFileSaveError = 146,
        SapConnectionManagementDataDeleteError = 147,
        SapConnectionManagementDataUpdateError = 148,
        SapConnectionManagementDataCreateFileError = 149,

        #endregion

        #region Errors of SapConnectionManagementService

        SapConnectionManagementServiceOnUserDeletedError = 150,

        #endregion

        #region  Errors of Package Management

        /// <summary>
        /// Package management is split across 151 to 196: initialization 151 to 157, migration 158
        /// to 164, data access 165 to 172 and the service 173 to 196. The blank lines between these
        /// runs carry no meaning; the numbering continues straight through them.
        /// </summary>
        PackageManagementInitializationPackageMigrationError = 151,
        PackageManagementInitializationPackageLoadingError = 152,
        PackageManagementInitializationAclParserError = 153,
        PackageManagementInitializationAclParserTableDefinitionsError = 154,
        PackageManagementInitializationAclParserExcludeStartWithTokensError = 155,
        PackageManagementInitializationAclParserExcludeTokensError = 156,
        PackageManagementInitializationPredefinedInputTemplates = 157,

        PackageManagementMigrationFilterInvalidState = 158,
        PackageManagementMigrationFilterClauseNotRecognized = 159,
        PackageManagementMigrationFilterDataTypeNotRecognized = 160,
        PackageManagementMigrationFixFilterValueNotParsable = 161,
        PackageManagementMigrationFilterForFilterAssociationNotFound = 162,
        PackageManagementMigrationHeadTableNotFound = 163,
        PackageManagementMigrationDependencyInvalidState = 164,

        /// <summary>
        /// The package data codes 165 to 170 repeat the create, load, corruption, save, delete and
        /// update steps of the SAP connection data codes 144 to 149, but at different numbers. A
        /// shared helper that reports such failures must be given the member that belongs to its
        /// own store, because the numbers cannot be swapped.
        /// </summary>
        PackageManagementDataCreatePackageFileError = 165,
        PackageManagementDataLoadFileError = 166,
        PackageManagementDataFileCorruptionError = 167,
        PackageManagementDataFileSaveError = 168,
        PackageManagementDataDeleteError = 169,
        PackageManagementDataUpdateError = 170,
        PackageManagementDataCannotLoadExcelError = 171,
        PackageManagementDataCannotLoadAclProject = 172,

        PackageManagementServiceGetAllPackagesError = 173,
        PackageManagementServiceGetPackagesPackageIdentifierNullOrWhitespace = 174,
        PackageManagementServiceGetPackagesPackageIdentifierWrongPattern = 175,
        PackageManagementServiceGetPackagesPackageNotPresent = 176,
        /// <summary>
        /// NoFreePackageIdentifierLeft exists once for saving (177) and once for cloning (178),
        /// just as the in-use checks are split into 179/180 for clone and 182/183 for save. The two
        /// operations can therefore be told apart by value alone.
        /// </summary>
        PackageManagementServiceSavePackageNoFreePackageIdentifierLeft = 177,
        PackageManagementServiceClonePackageNoFreePackageIdentifierLeft = 178,
        PackageManagementServiceCloneIdInUseError = 179,
        PackageManagementServiceCloneIdentifierInUseError = 180,
        PackageManagementServiceSavePackageIdentifierAssignmentError = 181,
        PackageManagementServiceSavePackageIdAlreadyInUse = 182,
        PackageManagementServiceSavePackageIdentifierAlreadyInUse = 183,
        PackageManagementServiceSavePackagePersistError = 184,
        PackageManagementServiceUpdatePackagePackageNotPresent = 185,
        PackageManagementServiceUpdatePackageDuplicateError = 186,
        PackageManagementServiceUpdatePackagePersistError = 187,
        PackageManagementServiceDeletePackagePersitError = 188,
        PackageManagementServiceClonePackagePackageNotPresent = 189,
        PackageManagementServiceClonePackageCloneError = 190,
        PackageManagementServiceClonePackagePersitError = 191,
        PackageManagementServiceParseAclError = 192,
        PackageManagementServiceGetPredefinedInputFilterTemplatesNoLocalizationPresent = 193,
        PackageManagementServiceGetPredefinedInputFilterTemplatesError = 194,
        /// <summary>
        /// The two template members at 195 and 196 have no PackageManagementService prefix but are
        /// numbered inside the package management run. What places a member in a group is its
        /// number and its position in this list, not its prefix.
        /// </summary>
        GetPredefinedInputFilterTemplateDownloadInformationTemplateIdNullOrWhitespace = 195,
        GetPredefinedInputFilterTemplateDownloadInformationTemplateNotPresent = 196,

        #endregion

        #region SapDataService Errors

        SapDataServiceGetTableTableNotFound = 197,
        /// <summary>
        /// SapDataServiceGetTableErpException (198) has haveInnerExceptions set to true. Its
        /// neighbours 197 and 199 do not, so the flag is a property of single members, not of the
        /// region they sit in.
        /// </summary>
        [ExceptionErrorCode(haveInnerExceptions: true)]
        SapDataServiceGetTableErpException = 198,
        SapDataServiceGetTableUnknownError = 199,

        /// <summary>
        /// Codes 200 and 201 continue the SAP data service run after a blank line. The
        /// append-structure case and the table-structure case each have their own value, so a
        /// caller can report which part of a table could not be exported.
        /// </summary>
        SapDataServiceGetTableAppendStructureNotExportable = 200,
        SapDataServiceGetTableTableStructureNotExportable = 201,

        #endregion

        #region Settings Manager

        /// <summary>
        /// Codes 202 to 209 name the initialization steps of the settings and privacy data layers,
        /// one per store. Code that starts several stores in a row can report which store failed by
        /// choosing the matching value.
        /// </summary>
        SettingsManagerInitializationError = 202,
        PrivacyProtectionManagerInitializationError = 203,
        PrivacyProtectionDalInitializationGlobalSettingsError = 204,
        PrivacyProtectionDalInitializationUserSecuritySettingsError = 205,
        SettingsDalInitializationAclExportSettingsMasterDataError = 206,
        SettingsDalInitializationCsvExportSettingsMasterDataError = 207,
        SettingsDalInitializationSqliteExportSettingsMasterDataError = 208,
        SettingsDalInitializationLogArchiveSettingsError = 209,

        #endregion

        #region Errors of GlobalSettings

        /// <summary>
        /// Global settings (210 to 213) and user security settings (214 to 217) share four
        /// suffixes: CreateAbsentFile, LoadConfigurationsFromDocument, FindRoot and NotAbleToSave.
        /// The matching step differs by exactly 4 only because the two blocks are adjacent.
        /// </summary>
        GlobalSettingsCreateAbsentFileError = 210,
        GlobalSettingsLoadConfigurationsFromDocumentError = 211,
        GlobalSettingsFindRootError = 212,
        GlobalSettingsNotAbleToSaveError = 213,

        #endregion

        #region Errors of UserSecuritySettings

        UserSecuritySettingsCreateAbsentFileError = 214,
        UserSecuritySettingsLoadConfigurationsFromDocumentError = 215,
        UserSecuritySettingsFindRootError = 216,
        UserSecuritySettingsNotAbleToSaveError = 217,

        #endregion

        #region Errors of AclExportSettingsXmlDataManager

        /// <summary>
        /// The four export-settings data managers follow one pattern in steps of four: ACL 218 to
        /// 221, CSV 222 to 225, SQLite 226 to 229 and MS SQL Server 230 to 233. Each uses
        /// CreateFileIfAbsent, LoadDocument, RootNodeNullOrNotFound and SaveDocument in that order.
        /// The same four suffixes appear again at 259 to 262 for log archives and at 823 to 826 for
        /// service endpoints.
        /// </summary>
        AclExportSettingsMasterDataCreateFileIfAbsentError = 218,
        AclExportSettingsMasterDataLoadDocumentError = 219,
        AclExportSettingsMasterDataRootNodeNullOrNotFoundError = 220,
        AclExportSettingsMasterDataSaveDocumentError = 221,

        #endregion

        #region Errors of CsvExportSettingsXmlDataManager

        CsvExportSettingsMasterDataCreateFileIfAbsentError = 222,
        CsvExportSettingsMasterDataLoadDocumentError = 223,
        CsvExportSettingsMasterDataRootNodeNullOrNotFoundError = 224,
        CsvExportSettingsMasterDataSaveDocumentError = 225,

        #endregion

        #region Errors of SqliteExportSettingsManager

        SqliteExportSettingsMasterDataCreateFileIfAbsentError = 226,
        SqliteExportSettingsMasterDataLoadDocumentError = 227,
        SqliteExportSettingsMasterDataRootNodeNullOrNotFoundError = 228,
        SqliteExportSettingsMasterDataSaveDocumentError = 229,

        #endregion

        /// <summary>
        /// The MS SQL Server export-settings members at 230 to 233 have no #region around them, but
        /// they keep the numbering sequence between the SQLite block and the global settings
        /// validation block.
        /// </summary>
        MsSqlServerExportSettingsMasterDataCreateFileIfAbsentError = 230,
        MsSqlServerExportSettingsMasterDataLoadDocumentError = 231,
        MsSqlServerExportSettingsMasterDataRootNodeNullOrNotFoundError = 232,
        MsSqlServerExportSettingsMasterDataSaveDocumentError = 233,

        #region Validation of Global Settings

        GlobalSettingsValidationSecurityLevelOutOfRange = 234,
        GlobalSettingsValidationUseGlobalPasswordInvalid = 235,
        GlobalSettingsValidationGlobalPasswordNotSet = 236,
        GlobalSettingsValidationGlobalPasswordInvalidOperation = 237,

        #endregion

        #region Validation of UserSecuritySettings

        UserSecuritySettingsValidationSecurityLevelOutOfRange = 238,
        UserSecuritySettingsValidationUseStandardSecurityPasswordInvalid = 239,
        UserSecuritySettingsValidationStandardSecurityPasswordNotSet = 240,
        UserSecuritySettingsValidationStandardSecurityPasswordInvalidOperation = 241,
        /// <summary>
        /// UserSecuritySettingsValidationUsernameIsNullOrWhiteSpace (242) extends the user-level
        /// four-step family by one member. The global family at 234 to 237 has no counterpart,
        /// which is why the two blocks are of different lengths.
        /// </summary>
        UserSecuritySettingsValidationUsernameIsNullOrWhiteSpace = 242,

        #endregion

        #region Errors of PrivacyProtectionService

        PrivacyProtectionServiceLoadGlobalSettingsError = 243,
        PrivacyProtectionServiceSaveGlobalSettingsError = 244,
        PrivacyProtectionServiceGetAllUserSecuritySettingsError = 245,
        PrivacyProtectionServiceGetUserSecuritySettingError = 246,

        #endregion

        #region Errors of SettingsService

        /// <summary>
        /// The SettingsService region holds members with the SettingsService prefix and members
        /// with the PrivacyProtectionService prefix (248 to 250), numbered in one sequence. Which
        /// prefix a member has does not affect its value.
        /// </summary>
        SettingsServiceGetScriptNamesError = 247,
        PrivacyProtectionServiceSaveUserSecuritySettingsIdInUseError = 248,
        PrivacyProtectionServiceSaveUserSecuritySettingsError = 249,
        PrivacyProtectionServiceGetResultingPrivacyProtectionSettingsError = 250,
        SettingsServiceSaveAclTargetFormatExportSettingsError = 251,
        SettingsServiceLoadAclTargetFormatExportSettingsError = 252,
        SettingsServiceSaveCsvExportSettingsError = 253,
        SettingsServiceLoadCsvExportSettingsError = 254,
        SettingsServiceSaveSqliteExportSettingsError = 255,
        SettingsServiceLoadSqliteExportSettingsError = 256,

        #endregion


        #region Error of LogArchiveSettings

        /// <summary>
        /// Log archive settings use 257 to 264, and two more checks on the same ages follow far
        /// later at 699 and 700. The age settings therefore have two separate failure codes: one
        /// for a negative value (263, 264) and one for a non-integer value (699, 700).
        /// </summary>
        SettingsServiceSaveLogArchiveSettingsError = 257,
        SettingsServiceLoadLogArchiveSettingsError = 258,

        LogArchiveSettingsCreateFileIfAbsentError = 259,
        LogArchiveSettingsLoadDocumentError = 260,
        LogArchiveSettingsRootNodeNullOrNotFoundError = 261,
        LogArchiveSettingsSaveDocumentError = 262,
        LogArchiveSettingsDeleteLogFilesAgeMustBeZeroOrPositiveError = 263,
        LogArchiveSettingsDeleteLogArchiveAgeMustBeZeroOrPositiveError = 264,
        #endregion

        #region Errors of EmailModel

        /// <summary>
        /// Codes 265 to 271 cover the email model checks. The sender is checked for blank and then
        /// for format (266, 267). Recipients are checked as a collection (269) and then one by one
        /// for blank (270) and format (271).
        /// </summary>
        EmailModelServerIsNullOrWhiteSpace = 265,
        EmailModelSenderIsNullOrWhiteSpace = 266,
        EmailModelSenderIsNoValidEmailAddress = 267,
        EmailModelSubjectIsNullOrWhiteSpace = 268,
        EmailModelRecipientsIsNullOrEmpty = 269,
        EmailModelRecipientIsNullOrWhitespace = 270,
        EmailModelRecipientNoValidEmailAddress = 271,

        #endregion

        #region Errors of SchedulingInitialization

        /// <summary>
        /// Scheduling spans 272 to 322: initialization 272 to 274, migration 275 to 281, data
        /// access 282 to 286, service calls 287 to 305 and reactions to other services 306 to 322.
        /// Each range is dense, so a new scheduling member goes to 907 or above like any other
        /// addition.
        /// </summary>
        SchedulingInitializationSchedulesMigrationError = 272,
        SchedulingInitializationSchedulesLoadingError = 273,
        SchedulingInitializationSchedulesMigrationUserNotFoundForUsernameError = 274,

        #endregion

        #region Scheduling Migration

        SchedulingMigrationRecurrenceNotRecognized = 275,
        SchedulingMigrationTargetformatNotRecognized = 276,
        SchedulingMigrationObtainingPackageFailure = 277,
        SchedulingMigrationFilterNotFound = 278,
        SchedulingMigrationFilterTypeNotRecognized = 279,
        SchedulingMigrationScheduleFilterMustOnlyHaveOneRangeValue = 280,
        SchedulingMigrationScriptFilterMustOnlyHaveOneRangeValue = 281,

        #endregion

        #region Errors of SchedulingManagementDataManager Service

        SchedulingDataCreateSchedulingFileError = 282,
        SchedulingDataLoadFileError = 283,
        SchedulingDataFileSaveError = 284,
        SchedulingDataFileDeleteError = 285,
        SchedulingDataFileUpdateError = 286,

        #endregion

        #region Errors of SchedulingService

        SchedulingServiceScheduleNotPresent = 287,
        SchedulingServiceReloadScheduleDataUnknownError = 288,
        /// <summary>
        /// TimeZoneNotParsable and TimeAdjustmentFailed exist for both save (289, 290) and update
        /// (294, 295). A caller can tell from the value alone whether the failure came from
        /// creating a schedule or from changing one.
        /// </summary>
        SchedulingServiceSaveScheduleTimeZoneNotParsable = 289,
        SchedulingServiceSaveScheduleTimeAdjustmentFailed = 290,
        SchedulingServiceSaveScheduleObjectIdAlreadyInUse = 291,
        SchedulingServiceSaveScheduleScheduleIdAlreadyInUse = 292,
        SchedulingServiceSaveScheduleSaveError = 293,
        SchedulingServiceUpdateScheduleTimeZoneNotParsable = 294,
        SchedulingServiceUpdateScheduleTimeAdjustmentFailed = 295,
        SchedulingServiceUpdateScheduleNotOwner = 296,
        SchedulingServiceUpdateScheduleScheduleIdChange = 297,
        /// <summary>
        /// Codes 297 to 301 name the update rejections one by one: a changed id, added download
        /// requests, a changed connection, a privacy protection change, and a failed schedule-state
        /// update. Each rejected change can therefore be reported without parsing a message.
        /// </summary>
        SchedulingServiceUpdateScheduleAddedDownloadRequests = 298,
        SchedulingServiceUpdateScheduleChangedConnection = 299,
        SchedulingServiceUpdateSchedulePrivacyProtectionChange = 300,
        SchedulingServiceUpdateScheduleScheduleStateUpdateFailure = 301,
        SchedulingServiceUpdateScheduleSaveError = 302,
        SchedulingServiceDeleteScheduleNotOwner = 303,
        SchedulingServiceDeleteScheduleSaveError = 304,
        SchedulingServiceExternalScheduleUpdateEventInvalidStateType = 305,

        #endregion

        #region Of SchedulingServiceUpdates

        /// <summary>
        /// The On… members 306 to 322 each name one event handled by the scheduling service, with
        /// both directions kept apart, such as granted versus deleted access (310, 309) and valid
        /// versus invalid credentials (317, 318).
        /// </summary>
        SchedulingServiceOnSapCredentialsDeletedError = 306,
        SchedulingServiceOnSapSqlMappingDeletedError = 307,
        SchedulingServiceOnSapSqlMappingCreatedError = 308,
        SchedulingServiceOnSapAccessDeletedError = 309,
        SchedulingServiceOnSapAccessGrantedError = 310,
        /// <summary>
        /// The two SapAccessNull codes (311 and 312) sit next to the general errors for the same
        /// events (309 and 310). A null payload can therefore be reported apart from any other
        /// failure in those handlers.
        /// </summary>
        SchedulingServiceOnSapAccessDeletedSapAccessNull = 311,
        SchedulingServiceOnSapAccessGrantedSapAccessNull = 312,
        SchedulingServiceOnDownloadDirectoryDeletedError = 313,
        SchedulingServiceOnDownloadDirectoryAccessDeletedError = 314,
        SchedulingServiceOnDownloadDirectoryAccessGrantedError = 315,
        SchedulingServiceOnUserDeletedError = 316,
        SchedulingServiceOnSapCredentialsValidError = 317,
        SchedulingServiceOnSapCredentialsInvalidError = 318,
        SchedulingServiceOnSapConnectionDeletedError = 319,
        SchedulingServiceOnUserHasNoRoleError = 320,
        SchedulingServiceOnUserHasRoleError = 321,
        SchedulingServiceOnCurrentConfigurationHasNoDownloadRequestsError = 322,

        #endregion

        #region Errors of DownloadManagementService

        DownloadManagementServiceDownloadDefinitionMustNotBeNull = 323,
        DownloadManagementServiceDownloadDefinitionUserMustBeOwner = 324,

        #endregion

        #region Errors of DownloadService

        /// <summary>
        /// The DownloadService run continues from the datasink and cancel codes (325 to 327)
        /// straight into the predefined input filter parameter checks (328 to 331). The line
        /// comment between them only labels the second part and does not restart the numbering.
        /// </summary>
        DownloadServiceDatasinkMsSqlTableDoesNotExist = 325,
        DownloadServiceDatasinkMsSqlMergeLowerBoundUnderrun = 326,
        DownloadServiceCancelDownloadNotAuthorizedForCancel = 327,

        // Predefined Input Filter
        DownloadServiceGetPredefinedInputFilterValuesDownloadItemIdMustNotBeDefault = 328,
        DownloadServiceGetPredefinedInputFilterValuesConnectionIdMustNotBeDefault = 329,
        DownloadServiceGetPredefinedInputFilterValuesCredentialIdMustNotBeDefault = 330,
        DownloadServiceGetPredefinedInputFilterValuesTemplateIdMustNotBeNullOrEmpty = 331,

        #endregion

        #region Error of MsSqlConnectionManagementInitialization

        MsSqlManagementInitializationLoadError = 332,

        #endregion

        #region Error of MsSqlConnectionManagementData

        /// <summary>
        /// The MS SQL management data codes 333 to 336 cover create, load, corruption and save but
        /// have no delete or update members, unlike the package data set at 165 to 170. A new
        /// delete or update failure here would need a new value of 907 or above.
        /// </summary>
        MsSqlManagementDataCreateFileError = 333,
        MsSqlManagementDataLoadFileError = 334,
        MsSqlManagementDataFileCorruptionError = 335,
        MsSqlManagementDataFileSaveError = 336,

        #endregion

        #region Error of MsSqlManagementService

        /// <summary>
        /// MsSqlManagementServiceTestSqlConnectionUnknownError (337) carries the inner-exceptions
        /// flag. The more specific test outcomes 338 to 343 that follow do not.
        /// </summary>
        [ExceptionErrorCode(haveInnerExceptions: true)]
        MsSqlManagementServiceTestSqlConnectionUnknownError = 337,
        MsSqlManagementServiceTestSqlConnectionBadUsernameOrPassword = 338,
        MsSqlManagementServiceTestSqlConnectionCantOpenDatabase = 339,
        MsSqlManagementServiceTestSqlConnectionTimeoutException = 340,
        MsSqlManagementServiceTestSqlConnectionCouldNotEstablishConnection = 341,
        MsSqlManagementServiceTestSqlConnectionNotAbleToAccessDatabase = 342,
        MsSqlManagementServiceTestSqlConnectionObjectDoesNotExistOrPermission = 343,
        MsSqlManagementServiceTestSqlServerConnectionConnectionNotPresent = 344,
        MsSqlManagementServiceTestSqlServerConnectionMappingNotPresent = 345,
        /// <summary>
        /// Codes 346 to 374 list the operations of the MS SQL management service, each with its own
        /// members. For example, the ServerAddressAlreadyInUse check exists for save (356) and for
        /// update (358).
        /// </summary>
        MsSqlManagementServiceGetAllMsSqlConnectionsUnknownError = 346,
        MsSqlManagementServiceGetValidMsSqlMappingsForMsSqlConnectionError = 347,
        MsSqlManagementServiceGetUnmappedSapConnectionsUnkonwnError = 348,
        MsSqlManagementServiceGetSapConnectionsForMappingsMappingNotPresent = 349,
        MsSqlManagementServiceGetSapConnectionsForMappingsUnkownError = 350,
        MsSqlManagementServiceGetSqlServerConnectionInfoOfSapConnectionSapConnectionIdMustNotBeDefault = 351,
        MsSqlManagementServiceGetSqlServerConnectionInfoOfSapConnectionNoSapSystemDabaseMappingPresent = 352,
        MsSqlManagementServiceGetSqlServerConnectionInfoOfSapConnectionNoSqlServerMappingPresent = 353,
        MsSqlManagementServiceCanUseMsSqlDatasinkError = 354,
        MsSqlManagementServiceSaveMsSqlConnectionObjectIdAlreadyInUse = 355,
        MsSqlManagementServiceSaveMsSqlConnectionServerAddressAlreadyInUse = 356,
        MsSqlManagementServiceSaveMsSqlConnectionPersistError = 357,
        MsSqlManagementServiceUpdateMsSqlConnectionServerAddressAlreadydInUse = 358,
        MsSqlManagementServiceUpdateMsSqlConnectionNotPersisted = 359,
        MsSqlManagementServiceUpdateMsSqlConnectionPersistError = 360,
        MsSqlManagementServiceDeleteMsSqlConnectionDeletionError = 361,
        MsSqlManagementServiceSaveMsSqlMappingObjectIdAlreadyInUse = 362,
        MsSqlManagementServiceSaveMsSqlMappingSapConnectionIdAlreadyInUse = 363,
        MsSqlManagementServiceSaveMsSqlMappingMsSqlServerNotPresent = 364,
        MsSqlManagementServiceSaveMsSqlMappingSaveError = 365,
        MsSqlManagementServiceUpdateMsSqlMappingNotPersisted = 366,
        MsSqlManagementServiceUpdateMsSqlMappingSapConnectionIdAlreadyInuse = 367,
        MsSqlManagementServiceUpdateMsSqlMappingMsSqlServerNotPresent = 368,
        MsSqlManagementServiceUpdateMsSqlMappingSaveError = 369,
        MsSqlManagementServiceDeleteMsSqlMappingSaveError = 370,
        MsSqlManagementServiceLoadMsSqlDatabasesConnectionNotPresent = 371,
        MsSqlManagementServiceLoadMsSqlDatabasesLoadError = 372,
        MsSqlManagementServiceSaveMsSqlMasterDataExportSettingsError = 373,
        MsSqlManagementServiceLoadMsSqlMasterDataExportSettingsError = 374,

        #endregion

        #region Errors of PredefinedInputFilterManager

        PredefinedInputFilterManagementInitializationCacheDirectoryCreationError = 375,
        PredefinedInputFilterManagementInitializationTempDirectoryCreationError = 376,
        /// <summary>
        /// The predefined input filter service repeats four outcomes for each of three operations,
        /// 4 values apart. ConnectionItemIsNull is 377 for Get, 381 for GetLatest and 385 for
        /// Values, and the plain Error members sit at 380, 384 and 388.
        /// </summary>
        PredefinedInputFilterManagementServiceGetConnectionItemIsNullError = 377,
        PredefinedInputFilterManagementServiceGetCredentialsIsNullError = 378,
        PredefinedInputFilterManagementServiceGetDownloadInformationIsNullError = 379,
        PredefinedInputFilterManagementServiceGetError = 380,
        PredefinedInputFilterManagementServiceGetLatestConnectionItemIsNullError = 381,
        PredefinedInputFilterManagementServiceGetLatestCredentialsIsNullError = 382,
        PredefinedInputFilterManagementServiceGetLatestDownloadInformationIsNullError = 383,
        PredefinedInputFilterManagementServiceGetLatestError = 384,
        PredefinedInputFilterManagementServiceValuesConnectionItemIsNullError = 385,
        PredefinedInputFilterManagementServiceValuesCredentialsIsNullError = 386,
        PredefinedInputFilterManagementServiceValuesDownloadInformationIsNullError = 387,
        PredefinedInputFilterManagementServiceValuesError = 388,

        #endregion

        #region Errors of Email Management

        /// <summary>
        /// Email management uses 389 to 397 and is separate from the email model checks at 265 to
        /// 271. A failure while sending (396) and an invalid address in the model (267) are
        /// therefore distinct values.
        /// </summary>
        EmailManagementInitializationError = 389,
        EmailManagementDataCreateFileError = 390,
        EmailManagementDataLoadFileError = 391,
        EmailManagementDataFileCorruptError = 392,
        EmailManagementDataFileSaveError = 393,
        EmailManagementServiceSaveError = 394,
        EmailManagementServiceLoadError = 395,
        EmailManagementServiceSendEmailError = 396,
        EmailManagementServiceValidateEmailCredentialsError = 397,

        #endregion

        #region Errors of Usermanagement

        /// <summary>
        /// User management spans 398 to 442, with members under both the Usermanagement and
        /// Usermanagment spellings. The spelling is part of each identifier and must be typed as
        /// declared; the value is unaffected.
        /// </summary>
        UsermanagementInitializationLoadError = 398,
        UsermanagementDataCreateFileError = 399,
        UsermanagementDataLoadFileError = 400,
        UsermanagementDataFileCorruptionError = 401,
        UsermanagementDataFileSaveError = 402,
        UsermanagementServiceCheckUserExistsUserNotExistsError = 403,
        UsermanagementServiceInitializationError = 404,
        UsermanagementServiceChangeToExporterUserUserDoesNotExist = 405,
        UsermanagementServiceChangeToExporterUserUserIsNotWindowsUser = 406,
        UsermanagementServiceChangeToExporterUserDuplicateUserError = 407,
        UsermanagementServiceChangeToExporterUserUpdateError = 408,
        UsermanagementServiceChangeToExporterUserError = 409,
        UsermanagementServiceChangeToWindowsUserUserDoesNotExist = 410,
        UsermanagementServiceChangeToWindowsUserUserIsNotExporterUser = 411,
        UsermanagementServiceChangeToWindowsUserUsernameCantBeSplitInDomainAndUsername = 412,
        /// <summary>
        /// ChangeToWindowsUser has a step-by-step sequence of failures from 410 to 416, beginning
        /// with user existence and type, then splitting the name into domain and user name, then an
        /// LDAP lookup, then duplicates and the update, and ending with the general 416.
        /// </summary>
        UsermanagementServiceChangeToWindowsUserUserNotPresentInLdap = 413,
        UsermanagementServiceChangeToWindowsUserDuplicateUserError = 414,
        UsermanagementServiceChangeToWindowsUserUpdateError = 415,
        UsermanagementServiceChangeToWindowsUserError = 416,
        UsermanagmentServiceSaveUserIsAlreadyInUse = 417,
        UsermanagmentServiceSaveUserUserAlreadyExists = 418,
        UsermanagmentServiceSaveUserError = 419,
        UsermanagmentServiceSaveUserTooManyUsersError = 420,
        UsermanagmentServiceSaveUserManagementUserNotAllowedError = 421,
        UsermanagmentServiceLoginUsernameOrPasswordIncorrect = 422,
        UsermanagmentServiceLoginUserHasNoRole = 423,
        UsermanagmentServiceLogoutError = 424,
        UsermanagmentServiceDeleteUserError = 425,
        UsermanagmentServiceDeleteCanDeleteYourselfError = 426,
        UsermanagmentServiceSetExporterUserPasswordUserIsNotExporterUser = 427,
        UsermanagmentServiceSetExporterUserPasswordDuplicateExporterUser = 428,
        UsermanagmentServiceSetExporterUserPasswordError = 429,
        UsermanagmentServicesUpdateRoleOfUserError = 430,
        UsermanagmentServicesUpdateRoleOfUserDuplicateUserError = 431,
        UsermanagmentServicesGetFreeRolesForUpdatingRoleOfUserError = 432,
        UsermanagmentServicesGetFreeRolesForNewUserError = 433,
        /// <summary>
        /// GettAllUsersWithTypeError (434) and GettAllUsersWithTypesError (435) differ by one
        /// letter but are separate members with separate values, so choose by exact name.
        /// </summary>
        UsermanagmentServiceGettAllUsersWithTypeError = 434,
        UsermanagmentServiceGettAllUsersWithTypesError = 435,
        UsermanagementServiceIsWindowsUserPresentInLdapError = 436,
        UsermanagmentServiceAddSapConnectionToUserSapAccessAlreadyExists = 437,
        UsermanagmentServiceAddSapConnectionToUserError = 438,
        UsermanagmentServiceAddSapConnectionsToUserError = 439,
        UsermanagementServiceRemoveSapConnectionFromUserError = 440,
        UsermanagmentServiceRemoveSapConnectionFromUserUserIdDefault = 441,
        UsermanagmentServiceOnUserDeletedError = 442,

        #endregion

        #region Errors of UserManagementService

        /// <summary>
        /// The SAP system access queries take 443 to 445 in their own region, so they are not part
        /// of the 398 to 442 block above, even though they share its prefix.
        /// </summary>
        UsermanagementServiceGetUsersWithAccessToSapSystemError = 443,
        UsermanagementServiceHasUsersWithNoAccessToSapSystemError = 444,
        UsermanagementServiceGetUsersWithNoAccessToSapSystemError = 445,

        #endregion

        #region Errors of DownloadDirectoriesInitialization

        DownloadDirectoriesInitializationLoadError = 446,

        #endregion

        #region Errors of DownloadDirectoriesData

        DownloadDirectoriesDataCreateFileError = 447,
        DownloadDirectoriesDataLoadFileError = 448,
        DownloadDirectoriesDataFileCorruptionError = 449,
        DownloadDirectoriesDataFileSaveError = 450,

        #endregion

        #region Error of DownloadDirectoriesService

        /// <summary>
        /// The region headed for the download directories service holds members with the
        /// Usermanagment prefix from 451 to 470. Only the numbers tie them to this region, and a
        /// handler grouping codes by prefix would sort them under user management.
        /// </summary>
        UsermanagmentServiceCheckDownloaDirectoryExistsDirectoryNotExists = 451,
        UsermanagmentServiceUpdateDownloadDirectoryError = 452,
        UsermanagmentServiceSaveDownloadDirectoryDownloadDirectoryAlreadyExists = 453,
        UsermanagmentServiceSaveDownloadDirectoryError = 454,
        UsermanagmentServiceDeleteDownloadDirectoryError = 455,
        UserManagementServiceOnUserDeletedError = 456,
        UsermanagmentServiceGetAllDownloadDirectoriesError = 457,
        UsermanagmentServiceGetUserDownloadDirectoriesError = 458,
        UsermanagmentServiceGetDownloadDirectoriesOfUserError = 459,
        UsermanagmentServiceGetAvailableDownloadDirectoriesForUserError = 460,
        UsermanagmentServiceAddDownloadDirectoriesToUserDownloadDirectoryAlreadyAssigned = 461,
        UsermanagmentServiceAddDownloadDirectoriesToUserDownloadDirectoryDoesNotExist = 462,
        UsermanagmentServiceAddDownloadDirectoriesToUserError = 463,
        UsermanagmentServiceRemoveDownloadDirectoriesFromUserError = 464,
        /// <summary>
        /// The UNC directory access checks 465 to 469 have counterparts in the Ax service at 717 to
        /// 719. UnknwonHostOrNotOnline is 466 in one and 717 in the other, so the same condition
        /// reported by the two services gives different numbers.
        /// </summary>
        UsermanagmentServiceCanAccessUncDirectoryNotUncPath = 465,
        UsermanagmentServiceCanAccessUncDirectoryUnknwonHostOrNotOnline = 466,
        UsermanagmentServiceCanAccessUncDirectoryNoAccessPermissionOrDirectoryNotExisting = 467,
        UsermanagmentServiceCanAccessUncDirectoryError = 468,
        UsermanagmentServiceCanAccessUncDirectoryNoWriteAccess = 469,
        UsermanagementServiceTestDownloadDirectoryAccessDownloadDirectoryDoesNotExist = 470,

        #endregion

        #region Error of DownloadDirectoriesService

        DownloadDirectoriesServiceLoadDownloadDirectorySettingsError = 471,
        DownloadDirectoriesServiceSaveDownloadDirectorySettingsError = 472,

        #endregion

        #region SupportService Errors

        /// <summary>
        /// The SupportService region also holds DownloadDirectoriesServiceError (476) at its end. A
        /// member's region heading does not restrict where the member may be used.
        /// </summary>
        SupportServiceGetServerTokenError = 473,
        SupportServiceGetServerVersionError = 474,
        SupportServiceGetSupportFilesError = 475,
        DownloadDirectoriesServiceError = 476,

        #endregion

        #region Errors of Initial Configuration

        /// <summary>
        /// Initial configuration uses 477 to 487 and is the last block before the model errors. The
        /// loading, file and service failures for the management user follow in one unbroken
        /// sequence.
        /// </summary>
        InitialConfigurationInitializationLoadError = 477,
        InitialConfigurationDataCreateFileError = 478,
        InitialConfigurationDataLoadFileError = 479,
        InitialConfigurationDataFileCorruptionError = 480,
        InitialConfigurationDataFileSaveError = 481,
        InitialConfigurationServiceSaveManagementUserNotAManagementUser = 482,
        InitialConfigurationServiceSaveManagementUserError = 483,
        InitialConfigurationDalInitializationError = 484,
        InitialConfigurationServiceSetManagementUserPasswordNoManagementUserForUpdatingPassword = 485,
        InitialConfigurationServiceSetManagementUserError = 486,
        InitialConfigurationServiceGetManagementUserError = 487,

        #endregion

        #region CommonModel Errors

        //Common Errors
        CommonModelErrorObjectIdMustNotBeDefault = 488,

        #region PackageModel Errors

        /// <summary>
        /// CommonModelErrorObjectIdMustNotBeDefault (488) opens the CommonModel Errors region. The
        /// #endregion that closes that region is the last one before the enum's closing brace, so
        /// every member from 488 to 906 lies inside it. Each nested #region in between needs its
        /// own matching #endregion for the preprocessor to accept the file.
        /// </summary>
        PackageIdentifierNullOrWhitespace = 489,
        PackageIdentifierWrongPattern = 490,
        PackageNameNullOrWhitespace = 491,
        PackageDescriptionNullOrWhitespace = 492,
        /// <summary>
        /// Codes 489 to 496 check a package model. The two uniqueness members, filter names (495)
        /// and table aliases (496), sit at the end of the run.
        /// </summary>
        PackageNoTable = 493,
        PackageNoFilterForFilterAssociation = 494,
        PackageFilterNameNotUnique = 495,
        PackageTableAliasNotUnique = 496,

        #endregion

        #region TableModel

        TableNameNullOrWhitespace = 497,
        TableAliasNullOrWhitespace = 498,
        TableNoFields = 499,
        TableFieldInFilterAssociationNotPresent = 500,
        TableDependencyFieldNotPresent = 501,
        /// <summary>
        /// Codes 497 to 505 check a table model, covering its name and alias, having fields, field
        /// references in filters and dependencies, exportability, and total width. Each rule has
        /// its own value, so a validator can report the exact rule that failed.
        /// </summary>
        TableDependencyNameNotUnique = 502,
        TableFieldInFilterMappingUsedMoreThanOnce = 503,
        TableFieldNotExportable = 504,
        TableFieldsExceedMaximumWidth = 505,

        #endregion

        #region DependencyModel Errors

        DependencyNameNullOrWhitespace = 506,
        DependencyNoDependencyFieldsPresent = 507,
        DependencyFieldNamesNotUnique = 508,
        DependencyResultingFieldNamesNotUnique = 509,
        /// <summary>
        /// TooFewMapped (510) and TooMuchMapped (511) are separate values for the two directions of
        /// a count mismatch in dependency field associations. A caller can distinguish them without
        /// comparing counts again.
        /// </summary>
        DependencyFieldAssociationsTooFewMapped = 510,
        DependencyFieldAssociationsTooMuchMapped = 511,
        DependencyFieldAssociationNoMatchingDependencyField = 512,
        DependencyFieldNameNullOrWhitespace = 513,
        DependencyFieldDependencyResultingNameNullOrWhitespace = 514,
        DependencyFieldTransformationNull = 515,
        DependencySubstringTransformationInvalidType = 516,
        /// <summary>
        /// The transformation limits in these names are part of the identifiers only.
        /// DependencySubstringTransformationStartNotGreaterEqualZero is 517 and
        /// LengthNotGreaterThanOne is 518, and neither value encodes the bound named in it.
        /// </summary>
        DependencySubstringTransformationStartNotGreaterEqualZero = 517,
        DependencySubstringTransformationLengthNotGreaterThanOne = 518,
        DependencyIdentityTransformationInvalidType = 519,
        DependencyAssociationTableNull = 520,
        DependencyAssociationNoFieldAssociation = 521,
        DependencyAssociationDependencyFieldNameNotUnique = 522,
        DependencyAssociationDependencyFieldNameNotInTable = 523,
        DependencyFieldAssociationFieldNameNullOrWhitespace = 524,

        #endregion

        #region FilterModel Errors

        FilterNameNullOrWhitespace = 525,
        FilterClauseInvalid = 526,
        /// <summary>
        /// The digits in FilterItem2EqualOrSmallerItem1 (527) and FilterItem1GreaterThanItem2 (537)
        /// are part of the names, not values or indices. The two are distinct members ten apart and
        /// are not interchangeable.
        /// </summary>
        FilterItem2EqualOrSmallerItem1 = 527,
        FilterValueRangeOverlapping = 528,
        FilterDataTypeInvalid = 529,
        FilterInputDataTemplateIdNullOrWhitespace = 530,
        FilterPythonScriptCompileError = 531,
        FilterRangeEndsNotUnique = 532,
        FilterSettingsNull = 533,
        FilterValuesNull = 534,
        FilterNoValues = 535,
        FilterInvalidDateFormat = 536,
        FilterItem1GreaterThanItem2 = 537,
        FilterInvalidFilterSubType = 538,
        FilterInvalidScope = 539,
        FilterInvalidType = 540,
        FilterSettingsParentNull = 541,
        FilterSettingsTypeInvalid = 542,
        FilterSettingsFromIsNull = 543,
        FilterSettingsToIsNull = 544,

        #endregion

        #region FilterAssociationModel Errors

        FilterAssociationFieldMappingNullOrWhitespace = 545,

        #endregion

        #region FieldModel Errors

        FieldMustNotBeNullOrWhitespace = 546,

        #endregion

        #region DownloadDataStructureModel Errors

        /// <summary>
        /// Codes 547 to 553 check the download data structure. Null download requests (552) and
        /// fewer than one download request (553) get separate values.
        /// </summary>
        DownloadDataStructureScheduleIdMustNotBeDefault = 547,
        DownloadDataStructureOwnerMustNotBeNullOrWhitespace = 548,
        DownloadDataStructureNameMustNotBeNullOrWhitespace = 549,
        DownloadDataStructureSettingsSlotsMustBePositive = 550,
        DownloadDataStructureSettingsTargetFormatExportSettingsMustNot = 551,
        DownloadDataStructureDownloadRequestMustNotBeNull = 552,
        DownloadDataStructureMustHaveAtLeastOneDownloadRequest = 553,

        #endregion

        #region DownloadDefinitionModel Errors

        DownloadDefinitionRecordsLimitationMustNotBeNull = 554,
        /// <summary>
        /// The records-limitation checks tie the limit to its mode. The no-limit mode needs a limit
        /// of zero (555), and the limited mode needs a limit greater than zero (556).
        /// </summary>
        DownloadRecordsLimitationNoLimitMustHaveLimitZero = 555,
        DownloadRecordsLimitationLimitedMustHaveLimitGreaterZero = 556,

        #endregion

        #region DownloadRequestModel Errors

        DownloadRequestPackagesMustNotBeNull = 557,
        DownloadRequestMustHaveAtLeastOnePackage = 558,

        #endregion

        #region ExportSettingsModel Errors

        ExportSettingsTargetFormatInvalidType = 559,
        ExportSettingsDestinationFolderNull = 560,
        ExportSettingsDestinationFolderNullOrEmpty = 561,
        ExportSettingsFieldSeparatorNull = 562,
        ExportSettingsAclScriptSettingsTypeInvalid = 563,
        ExportSettingsAclScriptSettingsScriptFolderNullOrEmpty = 564,
        ExportSettingsAclScriptSettingsExecuteScriptNullOrEmpty = 565,
        ExportSettingsAclScriptSettingsAclExecuteableNullOrEmpty = 566,
        /// <summary>
        /// The word-wrap setting has two separate codes: a negative value (567) and a value that is
        /// not a number (570). They are not adjacent, because other export settings checks were
        /// numbered in between.
        /// </summary>
        ExportSettingsWordWrapAfterIsNegative = 567,
        ExportSettingsAclTargetFormatSettingsIsNull = 568,
        ExportSettingsAuditExchangeMappingsNoValue = 569,
        ExportSettingsWordWrapAfterIsNotANumber = 570,

        #endregion

        #region RecurrenceModel Errors

        /// <summary>
        /// The recurrence model runs from 571 to 632, with its daily, monthly, none, quarterly,
        /// weekly and yearly sub-regions nested inside. The two #endregion lines after 632 close
        /// the yearly sub-region and then RecurrenceModel Errors.
        /// </summary>
        RecurrenceFilterValuesCalculationRunTimeMustNotBeNull = 571,
        RecurrenceFilterValuesCalculationRuntimeMustNotBeDefault = 572,
        RecurrenceRunCalculationRunTimeMustNotBeNull = 573,
        RecurrenceRunCalculationRunTimeMustNotBeDefault = 574,
        RecurrenceRuntimeAndTermindationDateMustNotBeNull = 575,
        RecurrenceTerminationDateMustNotBeSmallerThanRuntime = 576,

        RecurrenceRecurrenceTypeMustNotBenull = 577,
        RecurrenceTypeDailyRecurrenceTypeInvalid = 578,
        RecurrenceTypeDailySettingsMustNotBeNull = 579,
        RecurrenceTypeMonthlyRecurrenceTypeInvalid = 580,
        RecurrenceTypeMonthlySettingsMustNotBeNull = 581,
        RecurrenceTypeNoneRecurrenceTypeInvalid = 582,
        RecurrenceTypeNoneSettingsMustNotBeNull = 583,
        RecurrenceTypeQuarterlyRecurrenceTypeInvalid = 584,
        RecurrenceTypeQuarterlySettingsMustNotBeNull = 585,
        RecurrenceTypeWeeklyRecurrenceTypeInvalid = 586,
        RecurrenceTypeWeeklySettingsMustNotBeNull = 587,
        RecurrenceTypeYearlyRecurrenceTypeInvalid = 588,
        /// <summary>
        /// RecurreneTypeYearlySettingsMustNotBeNull (589) completes the pairs from 578 to 589.
        /// There each recurrence kind has an invalid-type member followed by a settings-null
        /// member, in the order daily, monthly, none, quarterly, weekly, yearly.
        /// </summary>
        RecurreneTypeYearlySettingsMustNotBeNull = 589,

        #region RecurrenceDailyModel

        RecurrenceDailySettingsRecurrenceTypeInvalid = 590,
        RecurrenceDailyRepeatDaysSettingsTypeInvalid = 591,
        RecurrenceDailyRepeatDaysDayCountMustBePositive = 592,
        RecurrenceDailyWorkDaysSettingsTypeInvalid = 593,

        #endregion

        #region RecurrenceMonthlyModel

        RecurrenceMonthlySettingsRecurrenceTypeInvalid = 594,
        RecurrenceMonthlySettingsMonthCountMustBePositive = 595,
        RecurrenceMonthlyFixDayInMonthSettingsTypeInvalid = 596,
        RecurrenceMonthlyFixDayInMonthSettingsDayMustBePositive = 597,
        /// <summary>
        /// RecurrenceMonthlyFixDayInMonthSettingsDayMustBeSmaller32 has the value 598. The 32 is
        /// part of the name, not the value, so code must never treat it as the bound stored in the
        /// enum.
        /// </summary>
        RecurrenceMonthlyFixDayInMonthSettingsDayMustBeSmaller32 = 598,
        RecurrenceMonthlyFluentDayInMonthSettingsTypeInvalid = 599,
        #endregion

        #region RecurrenceNoneModel

        RecurrenceNoneSettingsRecurrenceTypeInvalid = 600,
        RecurrenceNoneAtOnceSettingsTypeInvalid = 601,
        RecurrencenNoneDeferredSettingsTypeInvalid = 602,

        #endregion

        #region RecurrenceQuarterlyModel;

        RecurrenceQuarterlySettingsRecurrenceTypeInvalid = 603,
        RecurrenceQuarterlySettingsQuartalCountMustBePositive = 604,
        RecurrenceQuarterlyFixDayInQuartalSettingsTypeInvalid = 605,
        RecurrenceQuarterlyFixDayInQuartalSettingsDayInQuartalMustBePositive = 606,
        /// <summary>
        /// RecurrenceQuarterlyFixDayInQuartalSettingsDayInQuartalMustBeSmaller93 has the value 607,
        /// and the 93 in its name is only text. The same holds for the Smaller30, Smaller31 and
        /// Smaller32 yearly members, whose values are 618, 619 and 620.
        /// </summary>
        RecurrenceQuarterlyFixDayInQuartalSettingsDayInQuartalMustBeSmaller93 = 607,
        RecurrenceQuarterlyFluentDayInQuartalSettingsTypeInvalid = 608,

        #endregion

        #region RecurrenceWeeklyModel

        RecurrenceWeeklySettingsRecurrenceTypeInvalid = 609,
        RecurrenceWeeklyWeekCountMustBePositive = 610,
        RecurrenceWeeklyRepeatWeeksSettingsTypeInvalid = 611,
        RecurrenceWeeklyRepeatWeeksSettingsDaysOfWeekMustNotBeNull = 612,
        RecurrenceWeeklyRepeatWeeksSettingsMustHaveAtLeastOneDayOfWeek = 613,

        #endregion

        #region RecurrenceYearlyModel

        RecurrenceYearlyRecurrenceTypeInvalid = 614,
        RecurrenceYearlyYearCountMustBePositive = 615,
        RecurrenceYearlyFixDayInYearInvalidType = 616,
        RecurrenceYearlyFixDayInYearDayInMonthMustBePositive = 617,
        RecurrenceYearlyFixDayInYearDayInMonthMustBeSmaller30 = 618,
        RecurrenceYearlyFixDayInYearDayInMonthMustBeSmaller31 = 619,
        RecurrenceYearlyFixDayInYearDayInMonthMustBeSmaller32 = 620,
        RecurrenceYearlyFluentDayInYearSettingsInvalidType = 621,
        /// <summary>
        /// Codes 622 to 632 are numbered inside the yearly sub-region but cover start and end dates
        /// and integer checks for every recurrence kind. For example, the daily day count has
        /// MustBePositive at 592 and MustBeInteger at 625, far apart in value.
        /// </summary>
        RecurrenceStartDateMustNotBeDefault = 622,
        RecurrenceEndDateMustNotBeDefault = 623,
        RecurrenceStartDateMustBeBeforeEndDate = 624,
        RecurrenceDailyRepeatDaysDayCountMustBeInteger = 625,
        RecurrenceWeeklyWeekCountMustBeInteger = 626,
        RecurrenceMonthlyFixDayInMonthDayMustBeInteger = 627,
        RecurrenceMonthlySettingsMonthCountMustBeInteger = 628,
        RecurrenceQuarterlySettingsQuartalCountMustBeInteger = 629,
        RecurrenceQuarterlyFixDayInQuartalSettingsDayInQuartalMustBeInteger = 630,
        RecurrenceYearlyYearCountMustBeInteger = 631,
        RecurrenceYearlyFixDayInYearDayInMonthMustBeInteger = 632,

        #endregion

        #endregion

        #region ScheduleModel Errors

        /// <summary>
        /// The schedule model needs both a schedule state (633) and a recurrence (634). Each
        /// missing part has its own code.
        /// </summary>
        ScheduleScheduleStateMustNotBeNull = 633,
        ScheduleRecurrenceMustNotBeNull = 634,

        #endregion

        #region ScheduleStateModel Errors

        ScheduleStateOkInvalidStateType = 635,

        ScheduleStateBrokenInvalidStateType = 636,
        ScheduleStateBrokenMustHaveAtLeastOneRecord = 637,
        ScheduleStateBrokenTypeRecordUnknownStateType = 638,
        ScheduleStateBrokenTypeRecordObjectIdsMustNotBeNull = 639,
        /// <summary>
        /// ObjectIdsMustNotBeNull (639) and ObjectIdsMustBeNull (640) name opposite requirements
        /// and sit next to each other. Confusing the two gives the reverse message, since nothing
        /// in the enum links either value to a particular state type.
        /// </summary>
        ScheduleStateBrokenTypeRecordObjectIdsMustBeNull = 640,
        ScheduleStateBrokenTypeRecordObjectIdsMustNotBeDefault = 641,

        #endregion

        #region SapDataModel Errors

        /// <summary>
        /// SAP data model checks take 642 to 655: table-level rules first, then field-level ones.
        /// The six NotZeroOrPositive members from 650 to 655 each name a different numeric field.
        /// </summary>
        SapDataModelTableNameNullOrWhitespace = 642,
        SapDataModelTableDescriptionNullOrWhitespace = 643,
        SapDataModelTableFieldNameNotUnique = 644,

        SapDataModelTableNoFields = 645,
        SapDataModelFieldNameNullOrWhitespace = 646,
        SapDataModelFieldDescriptionNullOrWhitespace = 647,
        SapDataModelFieldSapIntTypeNullOrWhitespace = 648,
        SapDataModelFieldSapDataTypeNullOrWhitespace = 649,
        SapDataModelFieldIndexNotZeroOrPositive = 650,
        SapDataModelFieldLengthNotZeroOrPositive = 651,
        SapDataModelFieldOffsetNotZeroOrPositive = 652,
        SapDataModelFieldDecimalsNotZeroOrPositive = 653,
        SapDataModelFieldCryptedLengthNotZeroOrPositive = 654,
        SapDataModelFieldCryptedOffsetNotZeroOrPositive = 655,

        #endregion

        #region PredefinedInputFilterTemplateClientSpecific Errors

        PredefinedInputFilterTemplateIdMustNotBeNullOrWhitespace = 656,
        PredefinedInputFilterTemplateIdPatternInvalid = 657,
        PredefinedInputFilterValueDescriptionValueMustNotBeNullOrWhitespace = 658,
        PredefinedInputFilterValueDescriptionDescriptionMustNotBeNullOrWhitespace = 659,

        #endregion

        #region Errors of DownloadJobInfoModel

        /// <summary>
        /// The download job info checks take 660 to 666. The two mismatch members, connection id
        /// (665) and credential id (666), come after the checks for null parts.
        /// </summary>
        DownloadJobInfoDownloadItemIdMustNotBeDefault = 660,
        DownloadJobInfoConnectionMustNotBeNull = 661,
        DownloadJobInfoSelectedCredentialOfConnectionMustNotBeNull = 662,
        DownloadJobInfoDownloadDefinitionMustNotBeNull = 663,
        DownloadJobInfoDownloadRequestMustNotBeNull = 664,
        DownloadJobInfoConnectionIdMismatch = 665,
        DownloadJobInfoCredentialIdMismatch = 666,

        #endregion

        #region Errors of DownloadJobStateModel

        /// <summary>
        /// DownloadJobStateMustNotBeNull (667) and DownloadJobInfoMustNotBeNull (668) share one
        /// region. The line comment between them labels the second but does not start a new region.
        /// </summary>
        DownloadJobStateMustNotBeNull = 667,

        // Errors of DownloadStateModel
        DownloadJobInfoMustNotBeNull = 668,

        #endregion

        #region Error of MsSqlServerConnectionDataModel

        MsSqlServerConnectionDataNameNullOrWhitespace = 669,
        MsSqlServerConnectionDataServerAddressNullOrWhitespace = 670,
        MsSqlServerConnectionDataAuthentificationNull = 671,

        #endregion

        #region Error of MsSqlServerAuthentification

        MsSqlServerAuthentificationInvalidAuthentificationType = 672,
        /// <summary>
        /// SQL Server authentication uses 672 to 675. Its password-with-quotes code (675) is
        /// separate from the credential quote codes 105 and 109.
        /// </summary>
        MsSqlServerSqlServerAuthentificationUsernameNullOrWhitespace = 673,
        MsSqlServerSqlServerAuthentificationPasswordNullOrWhitespace = 674,
        MsSqlServerSqlServerAuthentificationPasswordContainsQuotes = 675,

        #endregion

        #region Error of MsSqlDatabaseToSapConnectionMapping

        MsSqlDatabaseToSapConnectionMappingMsSqlServerIdDefault = 676,
        MsSqlDatabaseToSapConnectionMappingSapConnectionIdDefault = 677,
        MsSqlDatabaseToSapConnectionMappingDatabaseNullOrWhiteSpace = 678,

        #endregion

        #region Error of MsSqlServerConnectionInfoOfSapConnection

        MsSqlServerConnectionInfoOfSapConnectionSqlServerConnectionDataIsNull = 679,
        MsSqlServerConnectionInfoOfSapConnectionSqlServerDatabaseIsNull = 680,

        #endregion

        #region Errors of ExporterUserModel

        /// <summary>
        /// The exporter user model (681 to 685) and the Windows user model (686 to 689) have
        /// parallel checks, except that only the exporter user has a password hash check (683).
        /// Matching checks in the two models are therefore not a fixed distance apart.
        /// </summary>
        UsermanagementModelExporterUserNameNullorWhiteSpace = 681,
        UsermanagementModelExporterUserObjectIdDefault = 682,
        UsermanagementModelExporterUserPasswordHashNullorWhiteSpace = 683,
        UsermanagementModelExporterUserTypeNullorWhiteSpace = 684,
        UsermanagementModelExporterUserRoleNullorWhiteSpace = 685,

        #endregion

        #region Errors of WindowsUserModel 

        UsermanagementModelWindowsUserNameNullorWhiteSpace = 686,
        UsermanagementModelWindowsUserObjectIdDefault = 687,
        UsermanagementModelWindowsUserTypeNullorWhiteSpace = 688,
        UsermanagementModelWindowsUserRoleNullorWhiteSpace = 689,

        #endregion

        #region Error of UserSapAccessModel

        /// <summary>
        /// The user SAP access (690 to 692), download directory (693 to 695) and user download
        /// directory (696 to 698) models each check their identifiers against default values, one
        /// member per id.
        /// </summary>
        UsermanagementModelUserSapAccessObjectIdDefault = 690,
        UsermanagementModelUserSapAccessSapSystemIdDefault = 691,
        UsermanagementModelUserSapAccessUserIdDefault = 692,

        #endregion

        #region Errors of DownloadDirectoryModel

        UsermanagementModelDownloadDirectoryDirectoryNullorWhiteSpace = 693,
        UsermanagementModelDownloadDirectoryDescriptionNullorWhiteSpace = 694,
        UsermanagementModelDownloadDirectoryObjectIdDefault = 695,

        #endregion

        #region Errors of UserDownloadDirectoryModel

        UsermanagementModelUserDownloadDirectoryObjectIdDefault = 696,
        UsermanagementModelUserDownloadDirectoryDirectoryIdDefault = 697,
        UsermanagementModelUserDownloadDirectoryUserIdDefault = 698,

        #endregion

        #region Errors of LogArchiveSettingsModel

        LogArchiveSettingsDeleteLogFilesAgeMustBeInteger = 699,
        LogArchiveSettingsDeleteLogArchiveAgeMustBeInteger = 700,

        #endregion

        #region Errors of PrivacyProtectionResultingSettingsModel

        /// <summary>
        /// Codes 701 to 709 are small groups of one or two members for settings, authentication,
        /// session and session service checks. Each region holds its own short run, even where two
        /// regions each have a single member, as with 703 and 704.
        /// </summary>
        PrivacyProtectionResultingSettingsModelPrivacyProtectionTierInvalidState = 701,
        PrivacyProtectionResultingSettingsModelNeedPasswordInvalidState = 702,

        #endregion

        #region Errors of AuthentificationValidation

        AuthentificationValidationUserIsNull = 703,

        #endregion

        #region Errors of SessionValidation

        SessionValidationUserIsNull = 704,

        #endregion

        #region Errors of SessionService

        SessionServiceSaveSessionSessionIsNull = 705,
        SessionServiceSaveSessionError = 706,
        SessionServiceLogoutError = 707,
        SessionServiceRemoveAllSessionsError = 708,
        SessionServiceCheckAndGetSessionForSessionIdSessionIsNull = 709,
        /// <summary>
        /// The session service codes at 709 and 710 use the singular Session and the plural
        /// Sessions in their names. They are still two separate members, reached by these exact
        /// identifiers.
        /// </summary>
        SessionServiceCheckAndGetSessionForSessionsError = 710,

        #endregion

        #region Errors of VersionModel

        VersionModelVersionIsNullOrWhiteSpace = 711,
        VersionModelBuildIsNullOrWhiteSpace = 712,

        #endregion

        #region Errors of AxService

        /// <summary>
        /// The Ax service uses 713 to 721, and Ax management connection failures follow at 722 to
        /// 731. The connection failures split database from API for both validity and port, as the
        /// pairs 728/729 and 730/731 show.
        /// </summary>
        AxServiceLoadAxEndpointsError = 713,
        AxServiceDeleteAxSettingsItemNotPresentError = 714,
        AxServiceLoadEngagementsItemNotPresentError = 715,
        AxServiceLoadActivityItemNotPresentError = 716,
        AxServiceTestAccessUncDirectoryUnknwonHostOrNotOnline = 717,
        AxServiceTestAccessUncDirectoryNoAccessPermissionOrDirectoryNotExisting = 718,
        AxServiceTestAccessUncDirectoryNoWriteAccess = 719,
        AxServiceTestAccessUncError = 720,
        AxServiceDirectoryNotExits = 721,

        #endregion

        #region Errors of AxManagement

        AxEndpointNotFoundError = 722,
        AxEndpointSslError = 723,
        AxConnectionToWebservicesFailedError = 724,
        AxNoConnectionToDatabaseError = 725,
        AxUnknownError = 726,
        AxDllAndWebserviceNotMatchError = 727,
        AxDatabaseConnectionNotValidError = 728,
        AxApiConnectionNotValidError = 729,
        AxPortDatabaseNotValidError = 730,
        AxPortApiNotValidError = 731,

        #endregion

        #region Errors of AxSettingsItem

        AxSettingsItemNotCreateAbsentFileError = 732,
        AxSettingsItemNotLoadConfigurationsFromDocumentError = 733,
        AxSettingsItemNotFindRootError = 734,
        AxSettingsItemNotAbleToSaveError = 735,

        #endregion

        #region Errors of AxConnectionItem

        AxUserHasNoRolesError = 736,
        AxUserNotExistsError = 737,

        #endregion

        #region Errors of AxApiServer

        /// <summary>
        /// The Ax API server checks (738 to 741) and the database server checks (742 to 749) each
        /// treat a port in three steps: missing, not valid, and not a number. The steps appear in
        /// the same order in both sets, so the database port codes are 745 to 747.
        /// </summary>
        AxApiServerIsNullOrWhitespace = 738,
        AxApiPortIsNullOrWhitespace = 739,
        AxApiPortIsNotValid = 740,
        AxApiPortIsNotANumber = 741,

        #endregion

        #region Errors of AxDbServer

        AxDbDatabaseIsNullOrWhitespace = 742,
        AxDbRepositoryIsNullOrWhitespace = 743,
        AxDbServerIsNullOrWhitespace = 744,
        AxDbPortIsNullOrWhitespace = 745,
        AxDbPortIsNotValid = 746,
        AxDbPortIsNotANumber = 747,
        AxDbUsernameIsNullOrWhitespace = 748,
        AxDbPasswordIsNullOrWhitespace = 749,

        #endregion

        #region Errors of CommonModels

        AxApiConnectionIsNull = 750,
        AxDbConnectionIsNull = 751,
        AxExportSettingsIsNull = 752,
        AxEndpointDescriptionIsNullOrWhitespace = 753,

        #endregion

        /// <summary>
        /// AxSettingsItemNotDeleteException (754) stands between two regions without one of its
        /// own. Its value still follows 753 directly, so leaving it outside a region has no effect
        /// on numbering.
        /// </summary>
        AxSettingsItemNotDeleteException = 754,

        #region Errors of AxManagmentService

        AxManagementServiceSaveItemNotPresent = 755,
        AxManagementServiceSaveItemPresent = 756,
        AxManagementServiceSaveError = 757,

        #endregion

        #region Error of PredefinedInputFilterTemplateXmlParser

        PredefinedInputFilterTemplateXmlParserFileNotPresentError = 758,
        PredefinedInputFilterTemplateXmlParserSignatureInvalidError = 759,
        PredefinedInputFilterTemplateXmlParserParsingError = 760,

        #endregion

        #region Error of UserSapAccessManagementManager Init

        UserSapAccessManagementManagerInitializationLoadError = 761,

        #endregion

        #region Errors of DownloadHistoryDatabaseService

        /// <summary>
        /// The download history database service uses 762 to 772, and the service above it uses 773
        /// to 810. Several operations appear in both, such as DoAddDownload at 772 and 775. A
        /// caller can therefore tell from the value which layer failed.
        /// </summary>
        DownloadHistoryDatabaseServiceDoGetRunningAndPendingDownloadsError = 762,
        DownloadHistoryDatabaseServiceDoRetrieveHistoryPagedError = 763,
        DownloadHistoryDatabaseServiceDoGetFilterCriteriaError = 764,
        DownloadHistoryDatabaseServiceInternalGetRunningAndPendingDownloadIdsError = 765,
        DownloadHistoryDatabaseServiceDoErrorDownloadError = 766,
        DownloadHistoryDatabaseServiceDoCancelDownloadError = 767,
        DownloadHistoryDatabaseServiceDoFinishDownloadError = 768,
        DownloadHistoryDatabaseServiceDoErrorTableError = 769,
        DownloadHistoryDatabaseServiceDoFinishTableError = 770,
        DownloadHistoryDatabaseServiceDoAddExtractionError = 771,
        DownloadHistoryDatabaseServiceDoAddDownloadError = 772,

        #endregion

        #region Errors of DownloadHistoryService

        DownloadHistoryServiceDoAddDownloadDownloadItemIsNull = 773,
        DownloadHistoryServiceDoAddDownloadValidationError = 774,
        DownloadHistoryServiceDoAddDownloadError = 775,
        DownloadHistoryServiceDoGetRunningAndPendingDownloadsError = 776,
        DownloadHistoryServiceDoAddExtractionDownloadItemIdIsDefault = 777,
        DownloadHistoryServiceDoAddExtractionPackageIdIsDefault = 778,
        DownloadHistoryServiceDoAddExtractionIsNoValidPackageId = 779,
        DownloadHistoryServiceDoAddExtractionParametersAliasIsNullOrWhiteSpace = 780,
        DownloadHistoryServiceDoAddExtractionProgressIsNull = 781,
        DownloadHistoryServiceDoAddExtractionProgressValidationError = 782,
        DownloadHistoryServiceDoAddExtractionError = 783,
        /// <summary>
        /// DoFinishTable (784 to 789) and DoErrorTable (790 to 795) run the same six checks in the
        /// same order. Matching checks are exactly 6 apart, such as the alias checks at 787 and
        /// 793, but only because the blocks are adjacent.
        /// </summary>
        DownloadHistoryServiceDoFinishTableDownloadItemIdIsDefault = 784,
        DownloadHistoryServiceDoFinishTablePackageIdIsNullOrWhiteSpace = 785,
        DownloadHistoryServiceDoFinishTablePackageIdIsInvalid = 786,
        DownloadHistoryServiceDoFinishTableAliasIsNullOrWhiteSpace = 787,
        DownloadHistoryServiceDoFinishTableExtractionEndIsDefault = 788,
        DownloadHistoryServiceDoFinishTableError = 789,
        DownloadHistoryServiceDoErrorTableDownloadIdIsDefault = 790,
        DownloadHistoryServiceDoErrorTablePackageIdIsNullOrWhiteSpace = 791,
        DownloadHistoryServiceDoErrorTablePackageIdIsInvalid = 792,
        DownloadHistoryServiceDoErrorTableAliasIsNullOrWhiteSpace = 793,
        DownloadHistoryServiceDoErrorTableExtractionEndIsDefault = 794,
        DownloadHistoryServiceDoErrorTableError = 795,
        DownloadHistoryServiceDoFinishDownloadDownloadIdIsDefault = 796,
        DownloadHistoryServiceDoFinishDownloadExtractionEndIsDefault = 797,
        DownloadHistoryServiceDoFinishDownloadError = 798,
        DownloadHistoryServiceDoCancelDownloadDownloadItemIdIsDefault = 799,
        DownloadHistoryServiceDoCancelDownloadExtractionEndIsDefault = 800,
        DownloadHistoryServiceDoCancelDownloadError = 801,
        DownloadHistoryServiceDoErrorDownloadDownloadItemIdIsDefault = 802,
        DownloadHistoryServiceDoErrorDownloadExtractionEndIsDefault = 803,
        DownloadHistoryServiceDoErrorDownloadError = 804,
        DownloadHistoryServiceDoRetrieveHistroyPagedSearchCriteriaValidationError = 805,
        DownloadHistoryServiceDoRetrieveHistoryPagedLastDownloadIdValidationError = 806,
        DownloadHistoryServiceDoRetrieveHistoryPagedMaxResultsValidationError = 807,
        DownloadHistoryServiceDoRetrieveHistoryPagedError = 808,
        DownloadHistoryServiceDoGetFilterCriteriaError = 809,
        DownloadHistoryServiceInternalGetRunningAndPendingDownloadIsError = 810,

        #endregion

        #region Errors of ServiceEndpoint

        /// <summary>
        /// The service endpoint checks at 811 to 815 treat the API port and the messaging port the
        /// same way, each with a separate integer check and range check. The four port members can
        /// therefore report which port failed and why.
        /// </summary>
        ServiceEndpointHostIsNullOrWhitespace = 811,
        ServiceEndpointApiPortMustBeInteger = 812,
        ServiceEndpointApiPortNotInValidRange = 813,
        ServiceEndpointMessagingPortMustBeInteger = 814,
        ServiceEndpointMessagingPortNotInValidRange = 815,

        #endregion

        #region Errors of MessagingApiClient Callbacks

        /// <summary>
        /// Codes 816 to 822 form the messaging callback group. Each reason for which a callback can
        /// end or fail has its own value, so a client can react to being logged out (819) apart
        /// from a second login (822).
        /// </summary>
        MessagingApiCallbackFaulted = 816,
        MessagingApiInvalidOperation = 817,
        MessagingApiInvalidParameter = 818,
        MessagingApiLoggedOut = 819,
        MessagingApiNewMessagingConnection = 820,
        MessagingApiLicenseChangedToInvalid = 821,
        MessagingApiSecondLogin = 822,

        #endregion

        #region Errors of ServiceEndpoint

        /// <summary>
        /// A second region with the ServiceEndpoint heading holds the data and service failures 823
        /// to 829. Region names may repeat, since the preprocessor ignores the text after #region.
        /// </summary>
        ServiceEndpointDataCreateFileIfAbsentError = 823,
        ServiceEndpointDataLoadDocumentError = 824,
        ServiceEndpointDataRootNodeNullOrNotFoundError = 825,
        ServiceEndpointDataSaveDocumentError = 826,
        ServiceEndpointDataInitializationError = 827,
        ServiceEndpointServiceSaveDuplicateError = 828,
        ServiceEndpointServiceSaveError = 829,

        #endregion

        #region Errors concerning Connectivity

        ClientMessagingApiCouldNotConnect = 830,
        ClientMessagingApiCouldNotLogin = 831,
        SecuritySslNotTrusted = 832,
        ServerTooBusyError = 833,
        EndpointNotFoundError = 834,
        ActionNotSupportedError = 835,
        SecurityTokenValidationError = 836,
        /// <summary>
        /// FentaVelApiNotConnectedException (837) is an enum member despite the word Exception in
        /// its name. It is an int value like the rest and not a type that can be thrown.
        /// </summary>
        FentaVelApiNotConnectedException = 837,
        ConnectionResetError = 838,
        ClientServerVersionMismatch = 839,
        /// <summary>
        /// DnsHostMismatch (840) and UriFormatError (843) carry the inner-exceptions flag written
        /// on the member's own line. The connectivity members between and around them, 830 to 842,
        /// do not have it, except these two.
        /// </summary>
        [ExceptionErrorCode(haveInnerExceptions: true)] DnsHostMismatch = 840,
        HostNotFound = 841,
        ProtocolError = 842,
        [ExceptionErrorCode(haveInnerExceptions: true)] UriFormatError = 843,

        #endregion

        #region Errors of AxTestResultRecord

        AxTestResultRecordTestItemNone = 844,

        #endregion

        #region Errors of AxTestResult

        AxTestResultNotItems = 845,

        #endregion

        #region Errors of AxTestCase

        AxTestCaseDatabaseNull = 846,
        AxTestCaseApiNull = 847,
        AxTestCaseRepositoryNullOrWhitespace = 848,

        #endregion

        #region Test of Ax

        AxServiceTestAxError = 849,
        AxServiceTestExistingAxEndpointNotPresentError = 850,
        AxServiceTestExistingAxError = 851,
        AxServiceTestRepositoryNoWriteAccess = 852,

        #endregion

        #region Errors concerning SAP Connection Tests

        SapTestServiceTestSapConnectionItemUnknownTestError = 853,
        /// <summary>
        /// Six of the SAP connection test codes carry the inner-exceptions flag: 854, 856, 859,
        /// 861, 863 and 867. The unknown, table-not-found and IPC codes in the same region do not.
        /// </summary>
        [ExceptionErrorCode(haveInnerExceptions: true)]SapTestServiceTestSapConnectionItemErpError = 854,
        SapTestServiceStartTestDownloadTestUnknownTestError = 855,
        [ExceptionErrorCode(haveInnerExceptions: true)]SapTestServiceStartTestDownloadTestErpError = 856,
        SapTestServiceStartTestDownloadTestTableNotFound = 857,
        SapTestServiceStartTableResolvingTestUnknownTestError = 858,
        [ExceptionErrorCode(haveInnerExceptions: true)]SapTestServiceStartTableResolvingTestErpError = 859,
        SapTestServiceStartTableResolvingTestTableNotFound = 860,
        [ExceptionErrorCode(haveInnerExceptions: true)]SapTestServiceTestIsSystemNumberRegisteredErpError = 861,
        SapTestServiceTestIsSystemNumberRegisteredUnkownError = 862,
        /// <summary>
        /// SapTestServiceStagingTestInvalidCredentials (863) is the one flagged member in this
        /// region whose name ends in neither ErpError nor ErpException. The flag is set per member,
        /// whatever its name suggests.
        /// </summary>
        [ExceptionErrorCode(haveInnerExceptions: true)]SapTestServiceStagingTestInvalidCredentials = 863,
        SapTestServiceStagingTestNotRegistered = 864,
        SapTestServiceStagingTestTableNotFound = 865,
        SapTestServiceStagingTestException = 866,
        [ExceptionErrorCode(haveInnerExceptions: true)]SapTestServiceStagingTestErpException = 867,
        SapTestIpcError = 868,
        SapTestUnknownError = 869,
        SapTestServiceTestSapConnectionsBulkConnectionAndCredentialIdsIsNullOrEmpty = 870,
        SapTestServiceTestSapConnectionsBulkIpcError = 871,

        #endregion

        #region Errors of OEMLicense

        /// <summary>
        /// The OEM license and OEM system checks take 872 to 878. Each missing field has its own
        /// member, so code checking a loaded license can report which field was absent.
        /// </summary>
        OEMLicenseSerialIsNull = 872,
        OEMLicenseExpirationDateIsNull = 873,
        OEMLicenseEmailIsNull = 874,
        OEMLicenseUserNameIsNull = 875,
        OEMLicenseDomainNameIsNull = 876,

        #endregion

        #region Errors of OEMSystem

        OEMSystemEmailIsNull = 877,
        OEMSystemSystemsIsNull = 878,

        #endregion

        #region Errors of OEMLicenseManagementService

        OEMSapSystemIsNotRegistered = 879,

        #endregion

        #region Errors of OEMLicenseValidation

        /// <summary>
        /// OEM license validation uses 880 to 887. The limit on registered systems appears twice,
        /// as OEMSystemToManyRegisteredSystems (883) and OEMRegisteredSystemLimitReached (885),
        /// which are separate values and must be matched individually.
        /// </summary>
        OEMLicenseWrongUser = 880,
        OEMLicenseWrongDomain = 881,
        OEMLicenseExpired = 882,
        OEMSystemToManyRegisteredSystems = 883,
        OEMSystemEmailForWrongLicense = 884,
        OEMRegisteredSystemLimitReached = 885,
        OEMSystemAlreadyRegistered = 886,
        OEMLicenseForUserNotFound = 887,

        #endregion

        #region Errors of FentaVelXmlValidationService 

        /// <summary>
        /// Codes 888 to 896 cover the checks on the scheduling XML. The duplicate checks each have
        /// their own member, for table object ids, package object ids, package identifiers and
        /// table object ids in the download manager.
        /// </summary>
        OEMSchedulingXmlUnknownTargetType = 888,
        OEMOnlyOneDownloadRequestAllowed = 889,
        OEMDuplicatedTableObjectId = 890,
        OEMDuplicatedPackageObjectId = 891,
        OEMDuplicatedPackageIdentifier = 892,
        OEMDuplicatedTableObjectIdInDownloadManager = 893,
        OEMOnlyOneScheduleAllowed = 894,
        OEMFilterNotAllowed = 895,
        OEMPackageObjectIdIsRequired = 896,

        #endregion

        #region Errors of FentaVelCommandLineHelper 

        /// <summary>
        /// Codes 897 to 906 cover the command-line helper. Each missing element of the scheduler
        /// XML has its own member, from 899 to 902, so the absent element can be named.
        /// </summary>
        OEMLicenseFileNotFound = 897,
        OEMSystemFileNotFound = 898,
        OEMNoTargetFormatSettingsElementFoundInSchedulerXml = 899,
        OEMNoPackagesElementFoundInSchedulerXml = 900,
        OEMNoDownloadRequestElementsFoundInSchedulerXml = 901,
        OEMNoScheduleElementsFoundInSchedulerXml = 902,
        OEMCantDeleteWorkingDirectory = 903,
        OEMMsSQLMoreThenOnePackage = 904,
        OEMUnknown = 905,
        /// <summary>
        /// OEMCantParseToBool holds 906, the highest value, and has no trailing comma. The next new
        /// member should take 907, and a comma must be added after this line first, or the enum
        /// will not compile.
        /// </summary>
        OEMCantParseToBool = 906
        #endregion

        #endregion
    }
}
