/*
 * Builds SAP table and field descriptions in two forms: editable SapFieldImpl and SapTableImpl
 * objects, and read-only snapshots made from them. An editable object becomes a snapshot through
 * ToImmutable, which runs Validate first. A table's Validate also renumbers its fields and
 * recomputes their plain and encrypted offsets before validating, so every table snapshot carries
 * consecutive positions. Snapshots turn back into editable objects through ToMutableObject, which
 * copies their values. Field and table names are stored upper-cased, and all four classes compare
 * and hash by ObjectId alone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.SapConnection;
using fentaVel.Common.Models.SapData.Base;
using fentaVel.Common.Models.SapData.Collections;
using fentaVel.Common.Models.SapData.Helper;
using fentaVel.Common.Models.SapData.Interfaces;
using fentaVel.Common.Models.SapData.Validators;
// ReSharper disable UnusedMember.Global

namespace fentaVel.Common.Models.SapData
{
    public static class SapDataFactory
    {
        /// <summary>
        /// Name and description of the three-character key field built by SystemField.
        /// </summary>
        public const string SpecialFieldNameSystem = "SYSTEM"; 
        /// <summary>
        /// Name and description of the 128-character key field built by FentaVelIdField.
        /// </summary>
        public const string SpecialFieldNameFentaVelId = "FENTAVEL_ID";

        #region table

        /// <summary>
        /// Each call returns a new, empty table; the parameterless form draws a fresh random
        /// ObjectId.
        /// </summary>
        public static ISapTable Table() => new SapTableImpl();
        public static ISapTable Table(Guid objectId) => new SapTableImpl(objectId);
        #endregion

        #region field
        /// <summary>
        /// A new field has the Standard function type, no key or encryption flags and zero lengths,
        /// so it is not exportable until Length and both SAP types are set.
        /// </summary>
        public static ISapField Field() => new SapFieldImpl();
        public static ISapField Field(Guid objectId) => new SapFieldImpl(objectId);
        /// <summary>
        /// Only the parameterless form is public, so every system field gets a fresh random
        /// ObjectId.
        /// </summary>
        public static ISapField SystemField() => SystemField(Guid.NewGuid());
        private static ISapField SystemField(Guid objectId)
        {
            var systemField = Field(objectId);
            systemField.Name = SpecialFieldNameSystem;
            systemField.Description = SpecialFieldNameSystem;
            // Plain and encrypted lengths are equal and HasToBeCrypted is false, so the field
            // takes the same three characters in both record layouts.
            systemField.Length = 3;
            systemField.CryptedLength = 3;
            systemField.HasToBeCrypted = false;
            // Marked as a key field, so it appears in a table snapshot's KeyFields. Being
            // exportable (length 3, type C/CHAR), it also appears in
            // ExportableKeyFieldsWithoutMandant.
            systemField.IsKeyField = true;
            systemField.SapIntType = "C";
            systemField.SapDataType = "CHAR";

            return systemField;
        }

        /// <summary>
        /// Builds a 128-character CHAR key field stored unencrypted, with equal plain and encrypted
        /// lengths. As with SystemField, only the parameterless form is public, and it assigns a
        /// fresh random ObjectId.
        /// </summary>
        public static ISapField FentaVelIdField() => FentaVelIdField(Guid.NewGuid());
        private static ISapField FentaVelIdField(Guid objectId)
        {
            var field = Field(objectId);
            field.Name = SpecialFieldNameFentaVelId;
            field.Description = SpecialFieldNameFentaVelId;
            field.Length = 128;
            field.CryptedLength = 128;
            field.HasToBeCrypted = false;
            field.IsKeyField = true;
            field.SapIntType = "C";
            field.SapDataType = "CHAR";

            return field;
        }

        #endregion

        #region mutable SapField
        /// <summary>
        /// Editable field description; values are set freely and checked only when Validate or
        /// ToImmutable runs.
        /// </summary>
        public sealed class SapFieldImpl : BaseSapDataObject, ISapField
        {
            /// <summary>
            /// Backing store for Name, holding the upper-cased value or null.
            /// </summary>
            private string _name;

            /// <summary>
            /// Sets the defaults explicitly. Name, Description and both SAP types stay null, and
            /// Index, Length and Offset stay zero, which makes HasDataType and IsExportable false.
            /// </summary>
            public SapFieldImpl(Guid objectId)
                : base(objectId)
            {
                RfcFunctionType = ERfcFunctionType.Standard;

                IsExcludedByPrivacyProtection = false;

                IsKeyField = false;
                HasToBeCrypted = false;

                Decimals = 0;
                CryptedLength = 0;
                CryptedOffset = 0;
            }

            public SapFieldImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Copies every stored value from a snapshot; used by the snapshot's ToMutableObject.
            /// </summary>
            internal SapFieldImpl(ISapFieldSnapshot obj) : base(obj)
            {
                RfcFunctionType = obj.RfcFunctionType;
                // Goes through the Name setter, so the name is upper-cased again.
                Name = obj.Name;
                Description = obj.Description;

                IsExcludedByPrivacyProtection = obj.IsExcludedByPrivacyProtection;

                SapIntType = obj.SapIntType;
                SapDataType = obj.SapDataType;

                IsKeyField = obj.IsKeyField;
                HasToBeCrypted = obj.HasToBeCrypted;

                Index = obj.Index;
                Length = obj.Length;
                Offset = obj.Offset;
                Decimals = obj.Decimals;
                CryptedLength = obj.CryptedLength;
                CryptedOffset = obj.CryptedOffset;
            }

            public ERfcFunctionType RfcFunctionType { get; set; }

            public string Name
            {
                get => _name;
                // Upper-cases with the invariant culture so names compare the same way in every
                // locale; null stays null. Example: "matnr" is stored as "MATNR".
                set => _name = value?.ToUpperInvariant();
            }

            public bool IsExcludedByPrivacyProtection { get; set; }
            public string Description { get; set; }

            public string SapIntType { get; set; }
            public string SapDataType { get; set; }

            public bool IsKeyField { get; set; }
            public bool HasToBeCrypted { get; set; }

            public int Index { get; set; }
            public int Length { get; set; }
            public int Offset { get; set; }

            public int Decimals { get; set; }
            public int CryptedLength { get; set; }
            public int CryptedOffset { get; set; }

            /// <summary>
            /// <para>The rules to decide if a field is exportable comes from the following two ABAP Docs:</para>
            /// <para><a href="https://help.sap.com/doc/abapdocu_750_index_htm/7.50/de-DE/abenddic_types_in_call_func.htm" />.</para>
            /// <para><a href="https://help.sap.com/doc/abapdocu_750_index_htm/7.50/en-US/abenrfc_data_types.htm" />.</para>
            /// </summary>
            public bool IsExportable
            {
                // Checked in order: a non-positive length, a missing SAP type or a privacy
                // exclusion each rule the field out. After that, a "g" field of type sstr or strg
                // is exportable only under function type Three. SapIntType is compared
                // case-sensitively, SapDataType ignoring case.
                get
                {
                    if (Length <= 0)
                        return false; // all fields without a length can not be exported (CharLob ("clob"), RawLob ("blob") and varchar ("varc") are these fields)
                    if (!HasDataType)
                        return false;
                    if (IsExcludedByPrivacyProtection)
                        return false;

                    //special cases treated with FunctionType "Three"
                    if ("g".Equals(SapIntType))
                        if ("sstr".Equals(SapDataType, StringComparison.InvariantCultureIgnoreCase)
                            || "strg".Equals(SapDataType, StringComparison.InvariantCultureIgnoreCase))
                            return RfcFunctionType == ERfcFunctionType.Three;

                    // Only the pair SapIntType "y" with SapDataType "rstr" is rejected here, and
                    // only when RfcFunctionType is not Three. Every other combination is
                    // exportable, including "g" with any other data type. Example: "y"/"RSTR"
                    // gives false with Standard and true with Three.
                    return !"y".Equals(SapIntType) || !"rstr".Equals(SapDataType, StringComparison.InvariantCultureIgnoreCase) || RfcFunctionType == ERfcFunctionType.Three;
                }
            }

            /// <summary>
            /// <para>Filtering command is build as follows: "FieldName ComparisonOperator Value and/or FieldName ..."</para>
            /// <para>So it is only possible to use strings and number (non decomposable data types but with given length (string)).</para>
            /// <para>So only structures with fixed length or elementary types with length can be used for filtering. (!)</para>
            /// <para>See: <a href="https://de.wikipedia.org/wiki/ABAP_Dictionary#ABAP_DDIC-Datentypen">ABAP_Dictionary#ABAP_DDIC-Datentypen</a>.</para>
            /// </summary>
            public bool IsFilterable
            {
                get
                {
                    // A field that cannot be exported cannot be filtered either. Beyond that, the
                    // data types lraw, lchr, strg and rstr are refused ignoring case, so a
                    // "g"/"strg" field that is exportable under Three is still not filterable.
                    if (!IsExportable)
                        return false;

                    return !"lraw".Equals(SapDataType, StringComparison.InvariantCultureIgnoreCase) 
                           && !"lchr".Equals(SapDataType, StringComparison.InvariantCultureIgnoreCase) 
                           && !"strg".Equals(SapDataType, StringComparison.InvariantCultureIgnoreCase) 
                           && !"rstr".Equals(SapDataType, StringComparison.InvariantCultureIgnoreCase);
                }
            }
            /// <summary>
            /// True only when both SAP type strings contain something other than whitespace.
            /// </summary>
            public bool HasDataType => !string.IsNullOrWhiteSpace(SapIntType) && !string.IsNullOrWhiteSpace(SapDataType);

            /// <summary>
            /// The validation rules live in SapFieldValidator; this class only delegates to it.
            /// </summary>
            public override void Validate() => SapFieldValidator.Validate(this);

            /// <summary>
            /// Runs Validate first, then copies the current values into a new snapshot.
            /// </summary>
            public ISapFieldSnapshot ToImmutable()
            {
                Validate();
                return new SapFieldSnapshotImpl(this);
            }
            /// <summary>
            /// Both out overloads forward to ToImmutable, so they validate too.
            /// </summary>
            public override void ToImmutable(out ISapDataObjectSnapshot immutable) => immutable = ToImmutable();
            public void ToImmutable(out ISapFieldSnapshot immutable) => immutable = ToImmutable();

            #region Equals, GetHashCode and ToString
            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;

                return Equals(obj as ISapField);
            }
            /// <summary>
            /// Equality rests on ObjectId alone, so two fields with different names but the same
            /// ObjectId are equal; GetHashCode follows the same rule.
            /// </summary>
            public bool Equals(ISapField obj) => obj != null && ObjectId.Equals(obj.ObjectId);
            public override int GetHashCode() => ObjectId.GetHashCode();

            /// <summary>
            /// Includes IsExportable and IsFilterable as computed at the moment of the call.
            /// </summary>
            public override string ToString() => $"ISapField[{nameof(ObjectId)}={ObjectId}," +
                                                 $"{nameof(RfcFunctionType)}={RfcFunctionType}," +
                                                 $"Name={Name},Description={Description},SapIntType={SapIntType},SapDataType={SapDataType}," +
                                                 $"{nameof(IsExportable)}={IsExportable}," +
                                                 $"{nameof(IsFilterable)}={IsFilterable}," +
                                                 $"{nameof(IsKeyField)}={IsKeyField}," +
                                                 $"{nameof(HasToBeCrypted)}={HasToBeCrypted}," +
                                                 $"{nameof(IsExcludedByPrivacyProtection)}={IsExcludedByPrivacyProtection}," +
                                                 $"{nameof(Index)}={Index}," +
                                                 $"{nameof(Length)}={Length}," +
                                                 $"{nameof(Offset)}={Offset}," +
                                                 $"{nameof(Decimals)}={Decimals}," +
                                                 $"{nameof(CryptedLength)}={CryptedLength}," +
                                                 $"{nameof(CryptedOffset)}={CryptedOffset}]";
            #endregion
        }
        #endregion

        #region immutable SapField
        /// <summary>
        /// Read-only field description created from a SapFieldImpl after its validation.
        /// IsExportable and IsFilterable are stored as computed at creation instead of being
        /// derived again.
        /// </summary>
        private sealed class SapFieldSnapshotImpl : BaseSapDataObjectSnapshot, ISapFieldSnapshot
        {
            /// <summary>
            /// Positions are built lazily, one per layout; since every value of the snapshot is
            /// fixed, a cached position never goes stale.
            /// </summary>
            private ISapFieldPosition _fieldPosition;
            private ISapFieldPosition _pseudonymisationFieldPosition;

            internal SapFieldSnapshotImpl(ISapField sapField) : base(sapField)
            {
                RfcFunctionType = sapField.RfcFunctionType;
                Name = sapField.Name;
                Description = sapField.Description;
                SapIntType = sapField.SapIntType;

                // Captured once from the editable field's computed properties.
                IsExportable = sapField.IsExportable;
                IsFilterable = sapField.IsFilterable;

                IsKeyField = sapField.IsKeyField;
                HasToBeCrypted = sapField.HasToBeCrypted;

                IsExcludedByPrivacyProtection = sapField.IsExcludedByPrivacyProtection;

                Index = sapField.Index;
                Length = sapField.Length;
                Offset = sapField.Offset;

                Decimals = sapField.Decimals;
                CryptedLength = sapField.CryptedLength;
                CryptedOffset = sapField.CryptedOffset;

                SapDataType = sapField.SapDataType;
            }

            public ERfcFunctionType RfcFunctionType { get; }

            public string Name { get; }
            public string Description { get; }
            public string SapIntType { get; }
            public string SapDataType { get; }

            public bool IsExcludedByPrivacyProtection { get; }

            public bool IsExportable { get; }
            public bool IsFilterable { get; }

            public bool IsKeyField { get; }
            public bool HasToBeCrypted { get; }

            public int Index { get; }
            public int Length { get; }
            public int Offset { get; }

            public int Decimals { get; }
            public int CryptedLength { get; }
            public int CryptedOffset { get; }

            public EFieldDataType PackageManagementDataType
            {
                get
                {
                    // Maps only "P" and "D" (case-sensitive) to Numeric and Date; every other SAP
                    // internal type, such as "C", becomes String.
                    switch (SapIntType)
                    {
                        case "P":
                            return EFieldDataType.Numeric;
                        case "D":
                            return EFieldDataType.Date;
                        default:
                            return EFieldDataType.String;
                    }
                }
            }

            public Type DotNetType
            {
                get
                {
                    // Uses the same mapping as PackageManagementDataType: "P" gives decimal, "D"
                    // gives DateTime, anything else string.
                    switch (SapIntType)
                    {
                        case "P":
                            return typeof(decimal);
                        case "D":
                            return typeof(DateTime);
                        default:
                            return typeof(string);
                    }
                }
            }

            /// <summary>
            /// Round-trips through an editable field, so the copy gets a fresh ObjectId and is
            /// validated again; the result is therefore not equal to this snapshot.
            /// </summary>
            public ISapFieldSnapshot Copy()
            {
                var copy = ToMutableObject();
                copy.ObjectId = Guid.NewGuid();
                return copy.ToImmutable();
            }

            /// <summary>
            /// Same as Copy but clears IsKeyField, so the copy drops out of a table snapshot's
            /// KeyFields.
            /// </summary>
            public ISapFieldSnapshot CopyAsNotKeyField()
            {
                var copy = ToMutableObject();
                copy.ObjectId = Guid.NewGuid();
                copy.IsKeyField = false;
                return copy.ToImmutable();
            }

            /// <summary>
            /// Returns the cached position for the plain layout, or for the encrypted layout when
            /// pseudonymisation is true, creating it on first request.
            /// </summary>
            public ISapFieldPosition GetSapFieldPosition(bool pseudonymisation = false)
            {
                if (pseudonymisation)
                    return _pseudonymisationFieldPosition
                           ?? (_pseudonymisationFieldPosition = new SapFieldPosition(this, true));

                return _fieldPosition ?? (_fieldPosition = new SapFieldPosition(this, false));
            }

            /// <summary>
            /// Each call builds a new editable field from this snapshot's values.
            /// </summary>
            public ISapField ToMutableObject() => new SapFieldImpl(this);
            public override void ToMutableObject(out ISapDataObject mutableObject) => mutableObject = ToMutableObject();
            public void ToMutableObject(out ISapField mutableObject) => mutableObject = ToMutableObject();

            #region Equals, GetHashCode and ToString
            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;

                return Equals(obj as ISapFieldSnapshot);
            }
            /// <summary>
            /// Compared by ObjectId only, like the editable field.
            /// </summary>
            public bool Equals(ISapFieldSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);
            public override int GetHashCode() => ObjectId.GetHashCode();
            public override string ToString() =>
                $"ISapFieldSnapshot[{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(RfcFunctionType)}={RfcFunctionType}," +
                $"Name={Name},Description={Description},SapIntType={SapIntType},SapDataType={SapDataType}," +
                $"{nameof(PackageManagementDataType)}={PackageManagementDataType}," +
                $"{nameof(IsExportable)}={IsExportable}," +
                $"{nameof(IsFilterable)}={IsFilterable}," +
                $"{nameof(IsKeyField)}={IsKeyField}," +
                $"{nameof(HasToBeCrypted)}={HasToBeCrypted}," +
                $"{nameof(IsExcludedByPrivacyProtection)}={IsExcludedByPrivacyProtection}," +
                $"{nameof(Index)}={Index}," +
                $"{nameof(Length)}={Length}," +
                $"{nameof(Offset)}={Offset}," +
                $"{nameof(Decimals)}={Decimals}," +
                $"{nameof(CryptedLength)}={CryptedLength}," +
                $"{nameof(CryptedOffset)}={CryptedOffset}]";
            #endregion
        }
        #endregion

        /// <summary>
        /// Position of one field inside a fixed-width record, taken either from the plain offsets
        /// and lengths or from the encrypted ones.
        /// </summary>
        private sealed class SapFieldPosition : ISapFieldPosition
        {
            public SapFieldPosition(ISapFieldSnapshot sapField, bool isPseudonymisation)
            {
                if (sapField == null)
                    throw new ArgumentException(nameof(sapField));

                IsPseudonymisation = isPseudonymisation;

                Index = sapField.Index;

                // Pseudonymisation selects CryptedOffset and CryptedLength; otherwise Offset and
                // Length are used.
                Offset = IsPseudonymisation ? sapField.CryptedOffset : sapField.Offset;
                Length = IsPseudonymisation ? sapField.CryptedLength : sapField.Length;
            }

            public bool IsPseudonymisation { get; }
            public int Index { get; }
            public int Offset { get; }
            public int Length { get; }
            /// <summary>
            /// End of this field within the record. Example: offset 131 and length 10 give 141,
            /// which for the last field equals the full record length.
            /// </summary>
            public int RecordLength => Offset + Length;

            public override string ToString() =>
                $"{nameof(SapFieldPosition)}[" +
                $"{nameof(IsPseudonymisation)}={IsPseudonymisation}," +
                $"{nameof(Index)}={Index}," +
                $"{nameof(Offset)}={Offset}," +
                $"{nameof(Length)}={Length}," +
                $"{nameof(RecordLength)}={RecordLength}]";
        }

        #region mutable SapTable
        /// <summary>
        /// Editable table holding its fields in a SapFieldCollection. Field indexes and offsets are
        /// only brought up to date by Validate, which ToImmutable runs.
        /// </summary>
        public sealed class SapTableImpl : BaseSapDataObject, ISapTable
        {
            private string _name;

            /// <summary>
            /// Created once and never replaced; Fields exposes its Values, and Add, Remove and
            /// RemoveAllFields all delegate to it.
            /// </summary>
            private readonly SapFieldCollection _fieldCollection = new SapFieldCollection();

            public SapTableImpl(Guid objectId) : base(objectId)
            {
            }

            public SapTableImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuilds the table from a snapshot, turning each field snapshot back into an
            /// editable field through AsMutableList.
            /// </summary>
            internal SapTableImpl(ISapTableSnapshot sapTableSnapshot) : base(sapTableSnapshot)
            {
                Name = sapTableSnapshot.Name;
                Description = sapTableSnapshot.Description;

                _fieldCollection.Add(sapTableSnapshot.Fields.AsMutableList<ISapFieldSnapshot, ISapField>());
            }

            public string Name
            {
                get => _name;
                set => _name = value?.ToUpperInvariant();
            }

            public string Description { get; set; }



            /// <summary>
            /// A read-only view; fields are added or removed through the Add and Remove methods,
            /// not through this collection.
            /// </summary>
            public ReadOnlyCollection<ISapField> Fields => _fieldCollection.Values;

            /// <summary>
            /// Checks the table itself first, then asks each field in order and returns the first
            /// match; returns null when nothing has that ObjectId.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                foreach (var field in Fields)
                {
                    var foundObject = field.GetObjectByObjectId(objectId);
                    if (foundObject != null)
                        return foundObject;
                }

                return null;
            }

            public void Add(ISapField field) => _fieldCollection.Add(field);
            public void Add(IList<ISapField> fields) => _fieldCollection.Add(fields);

            public void Remove(ISapField field) => _fieldCollection.Remove(field);
            public void Remove(IList<ISapField> fields) => _fieldCollection.Remove(fields);

            public void RemoveAllFields() => _fieldCollection.Clear();

            /// <summary>
            /// Numbers the fields by position and gives each the running sum of the lengths before
            /// it, separately for plain and encrypted lengths. Example: lengths 3, 128, 10 with
            /// encrypted lengths 3, 128, 20 give indexes 0, 1, 2, offsets 0, 3, 131 and encrypted
            /// offsets 0, 3, 131; the next offsets would be 141 and 151. An empty table changes
            /// nothing.
            /// </summary>
            private void RecalculateFieldInformation()
            {
                var currentOffset = 0;
                var cryptedOffset = 0;

                for (var i = 0; i < Fields.Count; i++)
                {
                    var field = Fields[i];

                    field.Index = i;
                    field.Offset = currentOffset;
                    field.CryptedOffset = cryptedOffset;

                    currentOffset += field.Length;
                    cryptedOffset += field.CryptedLength;
                }
            }

            public override void Validate()
            {
                // Recalculation runs before SapTableValidator so the validator sees current
                // indexes and offsets, not values left over from before the last Add or Remove.
                RecalculateFieldInformation();
                SapTableValidator.Validate(this);
            }

            public ISapTableSnapshot ToImmutable()
            {
                // Because Validate recalculates positions, every table snapshot has consecutive
                // indexes and gap-free offsets.
                Validate();
                return new SapTableSnapshotImpl(this);
            }
            public override void ToImmutable(out ISapDataObjectSnapshot immutable) => immutable = ToImmutable();
            public void ToImmutable(out ISapTableSnapshot immutable) => immutable = ToImmutable();

            #region Equals, GetHashCode and ToString
            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;

                return Equals(obj as ISapTable);
            }
            /// <summary>
            /// Equal by ObjectId only; field contents are ignored.
            /// </summary>
            public bool Equals(ISapTable obj) => obj != null && ObjectId.Equals(obj.ObjectId);
            public override int GetHashCode() => ObjectId.GetHashCode();
            /// <summary>
            /// Reports the number of fields, not their details.
            /// </summary>
            public override string ToString() => $"ISapTable[{nameof(ObjectId)}={ObjectId}," +
                                                 $"Name={Name},Description={Description}," +
                                                 $"{nameof(Fields)}={Fields.Count}]";
            #endregion
        }
        #endregion

        #region immutable SapTable
        /// <summary>
        /// Read-only table built from a SapTableImpl after its validation; the key-field lists are
        /// computed on first access and then cached.
        /// </summary>
        private sealed class SapTableSnapshotImpl : BaseSapDataObjectSnapshot, ISapTableSnapshot
        {
            /// <summary>
            /// Client field names left out of ExportableKeyFieldsWithoutMandant, compared ignoring
            /// case.
            /// </summary>
            private const string FieldMandt = "MANDT";
            private const string FieldMandant = "MANDANT";

            private ReadOnlyCollection<ISapFieldSnapshot> _keyFields;
            private ReadOnlyCollection<ISapFieldSnapshot> _exportableKeyFieldsWithoutMandant;

            internal SapTableSnapshotImpl(ISapTable table) : base(table)
            {
                Name = table.Name;
                Description = table.Description;

                // Each field becomes a snapshot through AsImmutableList, and the list is wrapped
                // so callers cannot change it.
                Fields = new ReadOnlyCollection<ISapFieldSnapshot>(table.Fields.AsImmutableList<ISapField, ISapFieldSnapshot>());
            }

            public string Name { get; }
            public string Description { get; }

            public ReadOnlyCollection<ISapFieldSnapshot> Fields { get; }
            /// <summary>
            /// Keeps the order of Fields; since Fields never changes, caching the filtered list
            /// once is enough.
            /// </summary>
            public IEnumerable<ISapFieldSnapshot> KeyFields => _keyFields ?? (_keyFields =
                new ReadOnlyCollection<ISapFieldSnapshot>(Fields.Where(x => x.IsKeyField).ToList()));
            /// <summary>
            /// Takes the key fields that are exportable and whose name is neither MANDT nor
            /// MANDANT. Example: key fields MANDT, MATNR and one with length 0 leave only MATNR.
            /// </summary>
            public ReadOnlyCollection<ISapFieldSnapshot> ExportableKeyFieldsWithoutMandant => _exportableKeyFieldsWithoutMandant ?? (_exportableKeyFieldsWithoutMandant =
                                                                                                    new ReadOnlyCollection<ISapFieldSnapshot>(KeyFields
                                                                                                        .Where(x => x.IsExportable && !FieldMandt.Equals(x.Name, StringComparison.InvariantCultureIgnoreCase) && !FieldMandant.Equals(x.Name, StringComparison.InvariantCultureIgnoreCase))
                                                                                                        .ToList()));

            /// <summary>
            /// Conversion is done by SapTableConverter; onlyKeyFields is passed through unchanged.
            /// </summary>
            public ITable AsTable(bool onlyKeyFields) => SapTableConverter.AsTable(this, onlyKeyFields);

            /// <summary>
            /// Same search order as the editable table: the table first, then each field in order,
            /// else null.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                    return this;

                foreach (var field in Fields)
                {
                    var foundObject = field.GetObjectByObjectId(objectId);
                    if (foundObject != null)
                        return foundObject;
                }

                return null;
            }

            /// <summary>
            /// Returns a new editable table on each call.
            /// </summary>
            public ISapTable ToMutableObject() => new SapTableImpl(this);

            #region breaks polymorphy
            public override void ToMutableObject(out ISapDataObject mutableObject) => mutableObject = ToMutableObject();
            public void ToMutableObject(out ISapTable mutableObject) => mutableObject = ToMutableObject();
            #endregion

            #region Equals, GetHashCode and ToString
            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;

                return Equals(obj as ISapTableSnapshot);
            }
            public bool Equals(ISapTableSnapshot obj) => obj != null && ObjectId.Equals(obj.ObjectId);
            public override int GetHashCode() => ObjectId.GetHashCode();
            public override string ToString() =>
                $"ISapTableSnapshot[{nameof(ObjectId)}={ObjectId}," +
                $"Name={Name},Description={Description}," +
                $"{nameof(Fields)}={Fields.Count}]";
            #endregion
        }
        #endregion
    }
}
