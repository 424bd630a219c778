/*
 * Builds six kinds of mutable objects: test cases, test result records, test results, database
 * connections, API connections and endpoints. Each kind is paired with a private immutable
 * snapshot class. A pair of public static methods hands out each mutable object, with either a
 * fresh random Guid or a given one. Callers edit the object, then call ToImmutable, which runs the
 * type's validator and copies the state into a read-only snapshot; a snapshot's ToMutableObject
 * goes back through a constructor that takes the snapshot. Equals and GetHashCode on every class
 * depend on ObjectId alone, and an endpoint snapshot nests connection snapshots and can derive a
 * validated test case snapshot from them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.Ax.Base;
using fentaVel.Common.Models.Datasinks.Ax.Collections;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;
using fentaVel.Common.Models.Datasinks.Ax.Validators;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax
{
    /// <summary>
    /// Factory implementation for creating Ax class objects.
    /// </summary>
    public static class AxObjectFactory
    {
        /// <summary>
        /// Returns a new IAxTestCase implementation with a new random UUID.
        /// </summary>
        /// <returns> A new IAxTestCase implementation with a new random UUID.</returns> 
        public static IAxTestCase TestCase()
        {
            // Chains through the parameterless constructor to the Guid constructor with
            // Guid.NewGuid(), so Database, Api and Repository all start null.
            return new AxTestCaseImpl();
        }
        
        /// <summary>
        /// Returns a new IAxTestCase implementation with the specified UUID.
        /// </summary>
        /// <param name="objectId">The specified UUID.</param>
        /// <returns> A new IAxTestCase implementation with the specified UUID.</returns> 
        public static IAxTestCase TestCase(Guid objectId)
        {
            // Use this overload to recreate a test case under a known identity; since equality
            // compares ObjectId only, the result equals any other test case carrying the same
            // Guid.
            return new AxTestCaseImpl(objectId);
        }

        
        /// <summary>
        /// Returns a new IAxTestResultRecord implementation with a new random UUID.
        /// </summary>
        /// <returns> A new IAxTestResultRecord implementation with a new random UUID.</returns> 
        public static IAxTestResultRecord TestResultRecord()
        {
            // The new record starts with TestItem None, Success false, no error code and an empty
            // ErrorMessage, under a fresh Guid.
            return new AxTestResultRecordImpl();
        }
        
        /// <summary>
        /// Returns a new IAxTestResultRecord implementation with the specified UUID.
        /// </summary>
        /// <param name="objectId">The specified UUID.</param>
        /// <returns> A new IAxTestResultRecord implementation with the specified UUID.</returns> 
        public static IAxTestResultRecord TestResultRecord(Guid objectId)
        {
            // Same defaults as the parameterless overload; only the identity comes from the
            // caller.
            return new AxTestResultRecordImpl(objectId);
        }

        /// <summary>
        /// Mutable record of one test outcome; it becomes immutable only through ToImmutable, which
        /// validates first.
        /// </summary>
        private sealed class AxTestResultRecordImpl : BaseAxObject, IAxTestResultRecord
        {
            /// <summary>
            /// A fresh record starts as a failure with no test item, so a passing outcome needs
            /// Success set explicitly.
            /// </summary>
            public AxTestResultRecordImpl(Guid objectId) : base(objectId)
            {
                TestItem = EAxTestItem.None;
                Success = false;
                // ExceptionErrorCode is a nullable enum left null here, while ErrorMessage below
                // starts as an empty string rather than null.
                ExceptionErrorCode = null;
                ErrorMessage = "";
            }

            /// <summary>
            /// Chains to the Guid constructor so the defaults are set in one place.
            /// </summary>
            public AxTestResultRecordImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuilds a mutable record from a snapshot by copying the four values; no validation
            /// runs on this path.
            /// </summary>
            public AxTestResultRecordImpl(IAxTestResultRecordSnapshot snapshot) : base(snapshot)
            {
                TestItem = snapshot.TestItem;
                Success = snapshot.Success;
                ExceptionErrorCode = snapshot.ExceptionErrorCode;
                ErrorMessage = snapshot.ErrorMessage;
            }

            /// <inheritdoc cref = "IAxTestResultRecord.TestItem"/>
            public EAxTestItem TestItem { get; set; }

            /// <inheritdoc cref = "IAxTestResultRecord.Success"/>
            public bool Success { get; set; }

            /// <inheritdoc cref = "IAxTestResultRecord.ExceptionErrorCode"/>
            public ExceptionErrorCodes? ExceptionErrorCode { get; set; }

            /// <inheritdoc cref = "IAxTestResultRecord.ErrorMessage"/>
            public string ErrorMessage { get; set; }

            public override void Validate()
            {
                // The rules live in AxTestResultRecordValidator; ToImmutable calls this before any
                // snapshot is made.
                AxTestResultRecordValidator.Validate(this);
            }

            /// <inheritdoc cref = "IConvertibleMutable{T1,T2}.ToImmutable(out T1)"/>
            public void ToImmutable(out IAxTestResultRecordSnapshot immutable)
            {
                // The out overload only forwards to ToImmutable(), so both forms validate the same
                // way.
                immutable = ToImmutable();
            }

            /// <inheritdoc cref = "IConvertibleMutable{T1,T2}.ToImmutable()"/>
            public IAxTestResultRecordSnapshot ToImmutable()
            {
                // Validation runs before the copy, so any exception from the validator propagates
                // and no snapshot is built from the rejected state.
                Validate();
                return new AxTestResultRecordSnapshotImpl(this);
            }

            // Equals override

            public override bool Equals(object obj)
            {
                // A non-null object of another type becomes null through as, and
                // Equals(IAxTestResultRecord) then compares null with ObjectId and returns false;
                // comparing with a string therefore gives false rather than throwing.
                return obj != null && Equals(obj as IAxTestResultRecord);
            }

            public bool Equals(IAxTestResultRecord obj)
            {
                // Identity only: two records with the same ObjectId are equal even if TestItem,
                // Success or ErrorMessage differ.
                return obj?.ObjectId == ObjectId;
            }

            /// <summary>
            /// Hashing ObjectId matches Equals, so editing other properties does not change the
            /// hash code of an object already placed in a hash set or dictionary.
            /// </summary>
            public override int GetHashCode() => ObjectId.GetHashCode();

            // ToString override

            public override string ToString()
            {
                // Prints every property; a null ExceptionErrorCode prints as nothing after its
                // equals sign.
                return "IAxTestResultRecord[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TestItem)}={TestItem}," +
                       $"{nameof(Success)}={Success}," +
                       $"{nameof(ExceptionErrorCode)}={ExceptionErrorCode}," +
                       $"{nameof(ErrorMessage)}={ErrorMessage}" +
                       "]";
            }
        }

        /// <summary>
        /// Read-only copy of a record; the properties have getters only and are set once in the
        /// constructor.
        /// </summary>
        private sealed class AxTestResultRecordSnapshotImpl : BaseAxObjectSnapshot, IAxTestResultRecordSnapshot
        {
            /// <summary>
            /// Copies the values from the mutable record without validating again, since
            /// ToImmutable has already validated. Strings are immutable in .NET, so later edits to
            /// the source record cannot change this copy.
            /// </summary>
            public AxTestResultRecordSnapshotImpl(IAxTestResultRecord obj) : base(obj)
            {
                TestItem = obj.TestItem;
                Success = obj.Success;
                ExceptionErrorCode = obj.ExceptionErrorCode;
                ErrorMessage = obj.ErrorMessage;
            }

            /// <inheritdoc cref = "IAxTestResultRecord.TestItem"/>
            public EAxTestItem TestItem { get; }

            /// <inheritdoc cref = "IAxTestResultRecord.Success"/>
            public bool Success { get; }

            /// <inheritdoc cref = "IAxTestResultRecord.ExceptionErrorCode"/>
            public ExceptionErrorCodes? ExceptionErrorCode { get; }

            /// <inheritdoc cref = "IAxTestResultRecord.ErrorMessage"/>
            public string ErrorMessage { get; }

            /// <inheritdoc cref = "IConvertibleImmutable{T1,T2}.ToMutableObject(out T2)"/>
            public void ToMutableObject(out IAxTestResultRecord mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <inheritdoc cref = "IConvertibleImmutable{T1,T2}.ToMutableObject()"/>
            public IAxTestResultRecord ToMutableObject()
            {
                // Goes back through AxTestResultRecordImpl's snapshot constructor, yielding a new
                // mutable object on each call.
                return new AxTestResultRecordImpl(this);
            }

            // Equals override

            public override bool Equals(object obj)
            {
                // Same pattern as the mutable record: null or an object of another type yields
                // false.
                return obj != null && Equals(obj as IAxTestResultRecordSnapshot);
            }

            public bool Equals(IAxTestResultRecordSnapshot obj)
            {
                return obj?.ObjectId == ObjectId;
            }

            /// <summary>
            /// Consistent with Equals(IAxTestResultRecordSnapshot), which also compares only
            /// ObjectId.
            /// </summary>
            public override int GetHashCode() => ObjectId.GetHashCode();

            // ToString override

            public override string ToString()
            {
                // Same layout as the mutable form under a different prefix, so printed text shows
                // which form it came from.
                return "IAxTestResultRecordSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TestItem)}={TestItem}," +
                       $"{nameof(Success)}={Success}," +
                       $"{nameof(ExceptionErrorCode)}={ExceptionErrorCode}," +
                       $"{nameof(ErrorMessage)}={ErrorMessage}" +
                       "]";
            }
        }

        
        /// <summary>
        /// Returns a new IAxTestResult implementation with a new random UUID.
        /// </summary>
        /// <returns> A new IAxTestResult implementation with a new random UUID.</returns> 
        public static IAxTestResult TestResult()
        {
            // The new result holds an empty record collection under a fresh Guid.
            return new AxTestResultImpl();
        }
        
        /// <summary>
        /// Returns a new IAxTestResult implementation with the specified UUID.
        /// </summary>
        /// <param name="objectId">The specified UUID.</param>
        /// <returns> A new IAxTestResult implementation with the specified UUID.</returns> 
        public static IAxTestResult TestResult(Guid objectId)
        {
            // Only the identity is chosen by the caller; the record collection still starts empty.
            return new AxTestResultImpl(objectId);
        }

        /// <summary>
        /// Mutable test result that owns a collection of records; records are appended through Add
        /// and read through TestRecords.
        /// </summary>
        private sealed class AxTestResultImpl : BaseAxObject, IAxTestResult
        {
            /// <summary>
            /// Created per instance by the property initializer, so each result has its own
            /// collection, which outside code reaches only through TestRecords and the two Add
            /// methods.
            /// </summary>
            private AxTestResultRecordCollection TestResultRecordCollection { get; } = new AxTestResultRecordCollection();

            public AxTestResultImpl(Guid objectId) : base(objectId)
            {
            }

            public AxTestResultImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Converts the snapshot's record list with AsMutableList and adds it in one call to
            /// the collection, which is still empty at this point.
            /// </summary>
            public AxTestResultImpl(IAxTestResultSnapshot snapshot) : base(snapshot)
            {
                TestResultRecordCollection.Add(snapshot.TestRecords.AsMutableList());
            }

            /// <inheritdoc cref = "IAxTestResult.TestRecords"/>
            public ReadOnlyCollection<IAxTestResultRecord> TestRecords => TestResultRecordCollection.Values;

            /// <inheritdoc cref = "IAxTestResult.Add(IAxTestResultRecord)"/>
            public void Add(IAxTestResultRecord testResultRecord)
            {
                // Handling of duplicate or null records is left entirely to
                // AxTestResultRecordCollection.Add.
                TestResultRecordCollection.Add(testResultRecord);
            }

            /// <inheritdoc cref = "IAxTestResult.Add(IList{IAxTestResultRecord})"/>
            public void Add(IList<IAxTestResultRecord> testResultRecords)
            {
                // The list overload hands the whole list to the collection in a single call.
                TestResultRecordCollection.Add(testResultRecords);
            }

            public override void Validate()
            {
                // Validation rules for the whole result live in AxTestResultValidator.
                AxTestResultValidator.Validate(this);
            }

            /// <inheritdoc cref = "IConvertibleMutable{T1,T2}.ToImmutable(out T1)"/>
            public void ToImmutable(out IAxTestResultSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <inheritdoc cref = "IConvertibleMutable{T1,T2}.ToImmutable()"/>
            public IAxTestResultSnapshot ToImmutable()
            {
                // AxTestResultValidator runs first; the snapshot constructor then converts the
                // record list with AsImmutableList.
                Validate();
                return new AxTestResultSnapshotImpl(this);
            }

            // Equals override

            public override bool Equals(object obj)
            {
                // Null or a non-IAxTestResult object gives false through the same as-cast pattern.
                return obj != null && Equals(obj as IAxTestResult);
            }

            public bool Equals(IAxTestResult obj)
            {
                // The records take no part in equality; two results with the same ObjectId are
                // equal even with different record lists.
                return obj?.ObjectId == ObjectId;
            }

            public override int GetHashCode() => ObjectId.GetHashCode();

            // ToString override

            public override string ToString()
            {
                // Prints only the record count, not the records; a result holding three records
                // shows TestRecords=3.
                return "IAxTestResult[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TestRecords)}={TestRecords.Count}" +
                       "]";
            }
        }

        /// <summary>
        /// Success is computed on every read with All: records whose Success values are true, true,
        /// false give false, and a result with no records gives true, because All returns true on
        /// an empty sequence.
        /// </summary>
        private sealed class AxTestResultSnapshotImpl : BaseAxObjectSnapshot, IAxTestResultSnapshot
        {
            public AxTestResultSnapshotImpl(IAxTestResult obj) : base(obj)
            {
                {
                    // ReadOnlyCollection offers no Add or Remove, so the record list cannot be
                    // changed through this property.
                    TestRecords = new ReadOnlyCollection<IAxTestResultRecordSnapshot>(obj.TestRecords.AsImmutableList());
                }
            }

            /// <inheritdoc cref = "IAxTestResult.TestRecords"/>
            public ReadOnlyCollection<IAxTestResultRecordSnapshot> TestRecords { get; }

            /// <inheritdoc cref = "IAxTestResult.Success"/>
            public bool Success => TestRecords.All(x => x.Success);

            /// <inheritdoc cref = "IConvertibleImmutable{T1,T2}.ToMutableObject(out T2)"/>
            public void ToMutableObject(out IAxTestResult mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <inheritdoc cref = "IConvertibleImmutable{T1,T2}.ToMutableObject()"/>
            public IAxTestResult ToMutableObject()
            {
                // Builds a new mutable result through AxTestResultImpl's snapshot constructor,
                // which converts the records back with AsMutableList.
                return new AxTestResultImpl(this);
            }

            // Equals override

            public override bool Equals(object obj)
            {
                // Same null and type handling as the other snapshot Equals overrides.
                return obj != null && Equals(obj as IAxTestResultSnapshot);
            }

            public bool Equals(IAxTestResultSnapshot obj)
            {
                return obj?.ObjectId == ObjectId;
            }

            public override int GetHashCode() => ObjectId.GetHashCode();

            // ToString override

            public override string ToString()
            {
                // Like the mutable form, prints the record count only.
                return "IAxTestResultSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TestRecords)}={TestRecords.Count}" +
                       "]";
            }
        }

        /// <summary>
        /// Returns a new IAxDbConnection implementation with a new random UUID.
        /// </summary>
        /// <returns> A new IAxDbConnection implementation with a new random UUID.</returns> 
        public static IAxDbConnection AxDbConnection()
        {
            // The new connection carries the defaults set in AxDbConnectionImpl's Guid
            // constructor.
            return new AxDbConnectionImpl();
        }
        
        /// <summary>
        /// Returns a new IAxDbConnection implementation with the specified UUID.
        /// </summary>
        /// <param name="objectId">The specified UUID.</param>
        /// <returns> A new IAxDbConnection implementation with the specified UUID.</returns> 
        public static IAxDbConnection AxDbConnection(Guid objectId)
        {
            // Same defaults as the parameterless overload, under the caller's Guid.
            return new AxDbConnectionImpl(objectId);
        }

        /// <summary>
        /// Mutable database connection settings; every property is a plain settable value copied
        /// one-for-one to and from AxDbConnectionSnapshotImpl.
        /// </summary>
        private sealed class AxDbConnectionImpl : BaseAxObject, IAxDbConnection
        {
            public AxDbConnectionImpl(Guid objectId) : base(objectId)
            {
                // Defaults for a new connection: a fixed database name, a local repository path
                // and localhost; Port is held as the string "5432" rather than a number, so no
                // numeric range is enforced here.
                Database = "AclAuditExchangeDB";
                IsOracle = false;
                Repository = "C:\\ACL\\Data\\repository\\datafiles";
                Server = "localhost";
                Port = "5432";
                // Credentials start as empty strings, not null, and OverwriteExistingTables starts
                // true.
                Username = "";
                Password = "";
                OverwriteExistingTables = true;
            }

            /// <summary>
            /// Chains to the Guid constructor so the defaults above also apply here.
            /// </summary>
            public AxDbConnectionImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Internal, and reached from the snapshot's ToMutableObject; it copies all eight
            /// values and runs no validation.
            /// </summary>
            internal AxDbConnectionImpl(IAxDbConnectionSnapshot snapshot) : base(snapshot)
            {
                Database = snapshot.Database;
                IsOracle = snapshot.IsOracle;
                Repository = snapshot.Repository;
                Server = snapshot.Server;
                Port = snapshot.Port;
                Username = snapshot.Username;
                Password = snapshot.Password;
                OverwriteExistingTables = snapshot.OverwriteExistingTables;
            }

            /// <inheritdoc cref = "IAxDbConnection.Database"/>
            public string Database { get; set; }

            /// <inheritdoc cref = "IAxDbConnection.IsOracle"/>
            public bool IsOracle { get; set; }

            /// <inheritdoc cref = "IAxDbConnection.Repository"/>
            public string Repository { get; set; }

            /// <inheritdoc cref = "IAxDbConnection.Server"/>
            public string Server { get; set; }

            /// <inheritdoc cref = "IAxDbConnection.Port"/>
            public string Port { get; set; }

            /// <inheritdoc cref = "IAxDbConnection.Username"/>
            public string Username { get; set; }

            /// <inheritdoc cref = "IAxDbConnection.Password"/>
            public string Password { get; set; }

            /// <inheritdoc cref = "IAxDbConnection.OverwriteExistingTables"/>
            public bool OverwriteExistingTables { get; set; }

            public override void Validate()
            {
                // AxDbConnectionValidator holds the rules; ToImmutable depends on it running
                // first.
                AxDbConnectionValidator.Validate(this);
            }

            /// <inheritdoc cref = "IConvertibleMutable{T1,T2}.ToImmutable(out T1)"/>
            public void ToImmutable(out IAxDbConnectionSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <inheritdoc cref = "IConvertibleMutable{T1,T2}.ToImmutable()"/>
            public IAxDbConnectionSnapshot ToImmutable()
            {
                // Validates before copying; AxEndpointSnapshotImpl relies on this when it
                // snapshots its database connection.
                Validate();
                return new AxDbConnectionSnapshotImpl(this);
            }

            // Equals override

            public override bool Equals(object obj)
            {
                // Null or an object of another type yields false.
                return obj != null && Equals(obj as IAxDbConnection);
            }

            public bool Equals(IAxDbConnection obj)
            {
                // Settings take no part in equality; two connections with the same ObjectId and
                // different servers are equal.
                return obj?.ObjectId == ObjectId;
            }

            public override int GetHashCode() => ObjectId.GetHashCode();

            // ToString override

            public override string ToString()
            {
                // Password is left out of this text, while every other property is printed.
                return "IAxDbConnection[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Database)}={Database}," +
                       $"{nameof(IsOracle)}={IsOracle}," +
                       $"{nameof(Repository)}={Repository}," +
                       $"{nameof(Server)}={Server}," +
                       $"{nameof(Port)}={Port}," +
                       $"{nameof(Username)}={Username}," +
                       $"{nameof(OverwriteExistingTables)}={OverwriteExistingTables}" +
                       "]";
            }
        }

        /// <summary>
        /// Immutable copy of a database connection; its string and bool values cannot change once
        /// built.
        /// </summary>
        private sealed class AxDbConnectionSnapshotImpl : BaseAxObjectSnapshot, IAxDbConnectionSnapshot
        {
            /// <summary>
            /// Reached through ToImmutable, so the copied state has already passed
            /// AxDbConnectionValidator.
            /// </summary>
            internal AxDbConnectionSnapshotImpl(IAxDbConnection axDbConnection) : base(axDbConnection)
            {
                Database = axDbConnection.Database;
                IsOracle = axDbConnection.IsOracle;
                Repository = axDbConnection.Repository;
                Server = axDbConnection.Server;
                Port = axDbConnection.Port;
                Username = axDbConnection.Username;
                Password = axDbConnection.Password;
                OverwriteExistingTables = axDbConnection.OverwriteExistingTables;
            }

            /// <inheritdoc cref = "IAxDbConnection.Database"/>
            public string Database { get; }

            /// <inheritdoc cref = "IAxDbConnection.IsOracle"/>
            public bool IsOracle { get; }

            /// <inheritdoc cref = "IAxDbConnection.Repository"/>
            public string Repository { get; }

            /// <inheritdoc cref = "IAxDbConnection.Server"/>
            public string Server { get; }

            /// <inheritdoc cref = "IAxDbConnection.Port"/>
            public string Port { get; }

            /// <inheritdoc cref = "IAxDbConnection.Username"/>
            public string Username { get; }

            /// <inheritdoc cref = "IAxDbConnection.Password"/>
            public string Password { get; }

            /// <inheritdoc cref = "IAxDbConnection.OverwriteExistingTables"/>
            public bool OverwriteExistingTables { get; }

            /// <inheritdoc cref = "IConvertibleImmutable{T1,T2}.ToMutableObject(out T2)"/>
            public void ToMutableObject(out IAxDbConnection mutableObject)
            {
                // Forwards to ToMutableObject(), so both overloads produce the same kind of
                // object.
                mutableObject = ToMutableObject();
            }

            /// <inheritdoc cref = "IConvertibleImmutable{T1,T2}.ToMutableObject()"/>
            public IAxDbConnection ToMutableObject()
            {
                // Each call creates a new mutable connection, so edits to the result never reach
                // this snapshot.
                return new AxDbConnectionImpl(this);
            }

            // Equals override

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAxDbConnectionSnapshot);
            }

            public bool Equals(IAxDbConnectionSnapshot obj)
            {
                // Compares identity only, as the mutable form does.
                return obj?.ObjectId == ObjectId;
            }

            public override int GetHashCode() => ObjectId.GetHashCode();

            // ToString override

            public override string ToString()
            {
                // Like the mutable form, omits Password from the printed fields.
                return "IAxDbConnectionSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Database)}={Database}," +
                       $"{nameof(IsOracle)}={IsOracle}," +
                       $"{nameof(Repository)}={Repository}," +
                       $"{nameof(Server)}={Server}," +
                       $"{nameof(Port)}={Port}," +
                       $"{nameof(Username)}={Username}," +
                       $"{nameof(OverwriteExistingTables)}={OverwriteExistingTables}" +
                       "]";
            }
        }

        
        /// <summary>
        /// Returns a new IAxApiConnection implementation with a new random UUID.
        /// </summary>
        /// <returns> A new IAxApiConnection implementation with a new random UUID.</returns> 
        public static IAxApiConnection AxApiConnection()
        {
            // The new connection starts with Server localhost and Port "443".
            return new AxApiConnectionImpl();
        }
        
        /// <summary>
        /// Returns a new IAxApiConnection implementation with the specified UUID.
        /// </summary>
        /// <param name="objectId">The specified UUID.</param>
        /// <returns> A new IAxApiConnection implementation with the specified UUID.</returns> 
        public static IAxApiConnection AxApiConnection(Guid objectId)
        {
            // Same defaults as the parameterless overload, under the caller's Guid.
            return new AxApiConnectionImpl(objectId);
        }

        /// <summary>
        /// Mutable API connection holding only Server and Port, both as strings.
        /// </summary>
        private sealed class AxApiConnectionImpl : BaseAxObject, IAxApiConnection
        {
            /// <summary>
            /// Port is the string "443", so no numeric check happens in this class.
            /// </summary>
            public AxApiConnectionImpl(Guid objectId) : base(objectId)
            {
                Server = "localhost";
                Port = "443";
            }

            public AxApiConnectionImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Copies Server and Port from a snapshot without validating.
            /// </summary>
            internal AxApiConnectionImpl(IAxApiConnectionSnapshot snapshot) : base(snapshot)
            {
                Server = snapshot.Server;
                Port = snapshot.Port;
            }

            /// <inheritdoc cref = "IAxApiConnection.Server"/>
            public string Server { get; set; }

            /// <inheritdoc cref = "IAxApiConnection.Port"/>
            public string Port { get; set; }

            public override void Validate()
            {
                // AxApiConnectionValidator holds the rules for Server and Port.
                AxApiConnectionValidator.Validate(this);
            }

            /// <inheritdoc cref = "IConvertibleMutable{T1,T2}.ToImmutable(out T1)"/>
            public void ToImmutable(out IAxApiConnectionSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <inheritdoc cref = "IConvertibleMutable{T1,T2}.ToImmutable()"/>
            public IAxApiConnectionSnapshot ToImmutable()
            {
                // The validator runs before the copy is built, so an endpoint snapshot always
                // carries an API connection that passed it.
                Validate();
                return new AxApiConnectionSnapshotImpl(this);
            }

            // Equals override

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAxApiConnection);
            }

            public bool Equals(IAxApiConnection obj)
            {
                // Identity only: Server and Port take no part in equality.
                return obj?.ObjectId == ObjectId;
            }

            public override int GetHashCode() => ObjectId.GetHashCode();

            // ToString override

            public override string ToString()
            {
                // Prints both settings after the identity.
                return "IAxApiConnection[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Server)}={Server}," +
                       $"{nameof(Port)}={Port}" +
                       "]";
            }
        }

        private sealed class AxApiConnectionSnapshotImpl : BaseAxObjectSnapshot, IAxApiConnectionSnapshot
        {
            /// <summary>
            /// Reached through ToImmutable, so the values have passed AxApiConnectionValidator.
            /// </summary>
            internal AxApiConnectionSnapshotImpl(IAxApiConnection axApiConnection) : base(axApiConnection)
            {
                Server = axApiConnection.Server;
                Port = axApiConnection.Port;
            }

            /// <inheritdoc cref = "IAxApiConnection.Server"/>
            public string Server { get; }

            /// <inheritdoc cref = "IAxApiConnection.Port"/>
            public string Port { get; }

            /// <inheritdoc cref = "IConvertibleImmutable{T1,T2}.ToMutableObject(out T2)"/>
            public void ToMutableObject(out IAxApiConnection mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <inheritdoc cref = "IConvertibleImmutable{T1,T2}.ToMutableObject()"/>
            public IAxApiConnection ToMutableObject()
            {
                // Returns a new mutable connection on each call.
                return new AxApiConnectionImpl(this);
            }

            // Equals override

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAxApiConnectionSnapshot);
            }

            public bool Equals(IAxApiConnectionSnapshot obj)
            {
                // Same identity-only comparison as the other snapshots.
                return obj?.ObjectId == ObjectId;
            }

            public override int GetHashCode() => ObjectId.GetHashCode();

            // ToString override

            public override string ToString()
            {
                // Same fields as the mutable form under the snapshot prefix.
                return "IAxApiConnectionSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Server)}={Server}," +
                       $"{nameof(Port)}={Port}" +
                       "]";
            }
        }

        /// <summary>
        /// Returns a new IAxEndpoint implementation with a new random UUID.
        /// </summary>
        /// <returns> A new IAxEndpoint implementation with a new random UUID.</returns> 
        public static IAxEndpoint AxEndpoint()
        {
            // Unlike the connection factories, the new endpoint only gets a Description;
            // AxDbConnection, AxApiConnection and ExportSettings stay null until assigned.
            return new AxEndpointImpl();
        }
        
        /// <summary>
        /// Returns a new IAxEndpoint implementation with the specified UUID.
        /// </summary>
        /// <param name="objectId">The specified UUID.</param>
        /// <returns> A new IAxEndpoint implementation with the specified UUID.</returns> 
        public static IAxEndpoint AxEndpoint(Guid objectId)
        {
            // Same as the parameterless overload under the caller's Guid; the three child
            // properties still start null.
            return new AxEndpointImpl(objectId);
        }

        /// <summary>
        /// Mutable endpoint that aggregates a database connection, an API connection and export
        /// settings; converting it to a snapshot converts each child too.
        /// </summary>
        private sealed class AxEndpointImpl : BaseAxObject, IAxEndpoint
        {
            /// <summary>
            /// Only Description gets a default; the three child properties must be assigned before
            /// ToImmutable, because the snapshot constructor calls ToImmutable on each of them.
            /// </summary>
            public AxEndpointImpl(Guid objectId) : base(objectId)
            {
                Description = "AX Server @ localhost";
            }

            public AxEndpointImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuilds mutable children from the snapshot's children, so editing this endpoint's
            /// connections afterwards does not touch the snapshot they came from.
            /// </summary>
            internal AxEndpointImpl(IAxEndpointSnapshot snapshot) : base(snapshot)
            {
                ObjectId = snapshot.ObjectId;
                Description = snapshot.Description;
                // The database and API snapshots each produce a new mutable object here; export
                // settings go through their own ToMutableObject.
                AxDbConnection = snapshot.AxDbConnection.ToMutableObject();
                AxApiConnection = snapshot.AxApiConnection.ToMutableObject();
                ExportSettings = snapshot.ExportSettings.ToMutableObject();
            }

            /// <inheritdoc cref = "IAxEndpoint.Description"/>
            public string Description { get; set; }

            /// <inheritdoc cref = "IAxEndpoint.AxDbConnection"/>
            public IAxDbConnection AxDbConnection { get; set; }

            /// <inheritdoc cref = "IAxEndpoint.AxApiConnection"/>
            public IAxApiConnection AxApiConnection { get; set; }

            /// <inheritdoc cref = "IAxEndpoint.ExportSettings"/>
            public IAuditExchangeExportSettingsMasterData ExportSettings { get; set; }

            public override void Validate()
            {
                // Rules for the endpoint as a whole live in AxEndpointValidator.
                AxEndpointValidator.Validate(this);
            }

            /// <inheritdoc cref = "IConvertibleMutable{T1,T2}.ToImmutable(out T1)"/>
            public void ToImmutable(out IAxEndpointSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <inheritdoc cref = "IConvertibleMutable{T1,T2}.ToImmutable()"/>
            public IAxEndpointSnapshot ToImmutable()
            {
                // Order matters: the endpoint validator runs first, then the snapshot constructor
                // converts each child, and each connection's ToImmutable runs its own validator,
                // so an invalid child can still stop the conversion after the endpoint itself
                // passed.
                Validate();
                return new AxEndpointSnapshotImpl(this);
            }

            // Equals override

            public override bool Equals(object obj)
            {
                // Null or an object of another type yields false.
                return obj != null && Equals(obj as IAxEndpoint);
            }

            public bool Equals(IAxEndpoint obj)
            {
                // The children take no part in equality; only ObjectId is compared.
                return obj?.ObjectId == ObjectId;
            }

            public override int GetHashCode() => ObjectId.GetHashCode();

            // ToString override

            public override string ToString()
            {
                // Nests each child's own ToString; the database part omits Password because
                // AxDbConnectionImpl.ToString does.
                return "IAxEndpoint[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Description)}={Description}," +
                       $"{nameof(AxDbConnection)}={AxDbConnection}," +
                       $"{nameof(AxApiConnection)}={AxApiConnection}," +
                       $"{nameof(ExportSettings)}={ExportSettings}" +
                       "]";
            }
        }

        /// <summary>
        /// Immutable endpoint whose children are snapshots as well; it can also derive a test case
        /// from its connections.
        /// </summary>
        private sealed class AxEndpointSnapshotImpl : BaseAxObjectSnapshot, IAxEndpointSnapshot
        {
            internal AxEndpointSnapshotImpl(IAxEndpoint axEndpoint) : base(axEndpoint)
            {
                Description = axEndpoint.Description;
                // Children are converted in the order database, API, export settings; each
                // ToImmutable call validates its child, so the first invalid child stops
                // construction.
                AxDbConnection = axEndpoint.AxDbConnection.ToImmutable();
                AxApiConnection = axEndpoint.AxApiConnection.ToImmutable();
                ExportSettings = axEndpoint.ExportSettings.ToImmutable();
            }

            /// <inheritdoc cref = "IAxEndpoint.Description"/>
            public string Description { get; }

            /// <inheritdoc cref = "IAxEndpoint.AxDbConnection"/>
            public IAxDbConnectionSnapshot AxDbConnection { get; }

            /// <inheritdoc cref = "IAxEndpoint.AxApiConnection"/>
            public IAxApiConnectionSnapshot AxApiConnection { get; }

            /// <inheritdoc cref = "IAxEndpoint.ExportSettings"/>
            public IAuditExchangeExportSettingsMasterDataSnapshot ExportSettings { get; }

            /// <inheritdoc cref = "IAxEndpointSnapshot.ToTestCase()"/>
            public IAxTestCaseSnapshot ToTestCase()
            {
                // A new test case with a random Guid on each call, so two test cases derived from
                // the same endpoint are never equal under Equals.
                var obj = TestCase();
                // The connection snapshots are assigned as they are; they are read-only, so the
                // test case and the endpoint share the same instances.
                obj.Database = AxDbConnection;
                obj.Api = AxApiConnection;
                // Repository is copied from the database connection, so the test case's Repository
                // matches AxDbConnection.Repository at the time of the call.
                obj.Repository = AxDbConnection.Repository;

                // ToImmutable runs AxTestCaseValidator before returning the snapshot.
                return obj.ToImmutable();
            }

            /// <inheritdoc cref = "IConvertibleImmutable{T1,T2}.ToMutableObject(out T2)"/>
            public void ToMutableObject(out IAxEndpoint mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <inheritdoc cref = "IConvertibleImmutable{T1,T2}.ToMutableObject()"/>
            public IAxEndpoint ToMutableObject()
            {
                // Goes through AxEndpointImpl's internal snapshot constructor, which turns each
                // child back into mutable form.
                return new AxEndpointImpl(this);
            }

            // Equals override

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAxEndpointSnapshot);
            }

            public bool Equals(IAxEndpointSnapshot obj)
            {
                // Identity only, as in every class here.
                return obj?.ObjectId == ObjectId;
            }

            public override int GetHashCode() => ObjectId.GetHashCode();

            // ToString override

            public override string ToString()
            {
                // Nests the children's snapshot ToString output, which also leaves out the
                // database password.
                return "IAxEndpointSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Description)}={Description}," +
                       $"{nameof(AxDbConnection)}={AxDbConnection}," +
                       $"{nameof(AxApiConnection)}={AxApiConnection}," +
                       $"{nameof(ExportSettings)}={ExportSettings}" +
                       "]";
            }
        }

        /// <summary>
        /// Mutable test case that holds connection snapshots rather than mutable connections, plus
        /// a repository path.
        /// </summary>
        private sealed class AxTestCaseImpl : BaseAxObject, IAxTestCase
        {
            /// <summary>
            /// All three start null, so a test case made by the factory has to be filled in before
            /// ToImmutable for AxTestCaseValidator to see any connection.
            /// </summary>
            public AxTestCaseImpl(Guid objectId) : base(objectId)
            {
                Database = null;
                Api = null;
                Repository = null;
            }

            /// <summary>
            /// Chains to the Guid constructor with a fresh Guid.
            /// </summary>
            public AxTestCaseImpl() : this(Guid.NewGuid())
            {
            }
            
            /// <summary>
            /// Copies the snapshot references as they are; unlike AxEndpointImpl, the connections
            /// are not converted to mutable form here.
            /// </summary>
            public AxTestCaseImpl(IAxTestCaseSnapshot snapshot) : base(snapshot)
            {
                Database = snapshot.Database;
                Api = snapshot.Api;
                Repository = snapshot.Repository;
            }

            /// <inheritdoc cref = "IAxTestCase.Database"/>
            public IAxDbConnectionSnapshot Database { get; set; }

            /// <inheritdoc cref = "IAxTestCase.Api"/>
            public IAxApiConnectionSnapshot Api { get; set; }

            /// <inheritdoc cref = "IAxTestCase.Repository"/>
            public string Repository { get; set; }

            public override void Validate()
            {
                // Rules for the test case live in AxTestCaseValidator; ToTestCase on an endpoint
                // snapshot passes through them.
                AxTestCaseValidator.Validate(this);
            }

            /// <inheritdoc cref = "IConvertibleMutable{T1,T2}.ToImmutable(out T1)"/>
            public void ToImmutable(out IAxTestCaseSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <inheritdoc cref = "IConvertibleMutable{T1,T2}.ToImmutable()"/>
            public IAxTestCaseSnapshot ToImmutable()
            {
                // Validates before copying, as every ToImmutable in this class does.
                Validate();
                return new AxTestCaseSnapshotImpl(this);
            }

            // Equals override

            public override bool Equals(object obj)
            {
                // Null or an object of another type yields false.
                return obj != null && Equals(obj as IAxTestCase);
            }

            public bool Equals(IAxTestCase obj)
            {
                // Two test cases with the same ObjectId are equal whatever connections they hold.
                return obj?.ObjectId == ObjectId;
            }

            public override int GetHashCode() => ObjectId.GetHashCode();

            // ToString override

            public override string ToString()
            {
                // Database and Api print through their snapshot ToString, which leaves out the
                // password.
                return "IAxTestCase[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Database)}={Database}," +
                       $"{nameof(Api)}={Api}," +
                       $"{nameof(Repository)}={Repository}" +
                       "]";
            }
        }

        private sealed class AxTestCaseSnapshotImpl : BaseAxObjectSnapshot, IAxTestCaseSnapshot
        {
            /// <summary>
            /// Reuses the same connection snapshot instances held by the mutable test case.
            /// </summary>
            public AxTestCaseSnapshotImpl(IAxTestCase obj) : base(obj)
            {
                Database = obj.Database;
                Api = obj.Api;
                Repository = obj.Repository;
            }

            /// <inheritdoc cref = "IAxTestCase.Database"/>
            public IAxDbConnectionSnapshot Database { get; }

            /// <inheritdoc cref = "IAxTestCase.Api"/>
            public IAxApiConnectionSnapshot Api { get; }

            /// <inheritdoc cref = "IAxTestCase.Repository"/>
            public string Repository { get; }

            /// <inheritdoc cref = "IConvertibleImmutable{T1,T2}.ToMutableObject(out T2)"/>
            public void ToMutableObject(out IAxTestCase mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <inheritdoc cref = "IConvertibleImmutable{T1,T2}.ToMutableObject()"/>
            public IAxTestCase ToMutableObject()
            {
                // Returns a new mutable test case that again refers to the same connection
                // snapshots.
                return new AxTestCaseImpl(this);
            }

            // Equals override

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAxTestCaseSnapshot);
            }

            public bool Equals(IAxTestCaseSnapshot obj)
            {
                // Identity-only comparison, matching GetHashCode below.
                return obj?.ObjectId == ObjectId;
            }

            public override int GetHashCode() => ObjectId.GetHashCode();

            // ToString override

            public override string ToString()
            {
                // Same fields as the mutable form under the snapshot prefix.
                return "IAxTestCaseSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Database)}={Database}," +
                       $"{nameof(Api)}={Api}," +
                       $"{nameof(Repository)}={Repository}" +
                       "]";
            }
        }
    }
}
