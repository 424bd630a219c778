/*
 * Builds the mutable and snapshot models for SQL Server management: SQL-login and Windows
 * authentication, server connection data, database-to-SAP-connection mappings, and the combined
 * connection info of a SAP connection. Callers get only interface-typed objects from the public
 * static methods; every concrete class is a private nested type. Each mutable object turns into
 * its snapshot through ToImmutable, which runs its validator first, and each snapshot turns back
 * into a new mutable object through ToMutableObject. Equality and hash codes of every class depend
 * only on ObjectId, so field values never affect comparisons. Connection data nests an
 * authentication object, and the connection info nests connection-data and mapping snapshots.
 */
using System;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Base;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces.Authentification;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Validators;
using fentaVel.Common.Models.Extensions;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement
{
    /// <summary>
    /// Entry point for creating these objects; the implementation classes are private, so code
    /// outside can reach them only through these methods and the interfaces they return.
    /// </summary>
    public static class MsSqlManagementFactory
    {
        #region Authentification

        /// <summary>
        /// Creates a SQL-login authentication with a fresh ObjectId from Guid.NewGuid, with
        /// Username and Password left null until set.
        /// </summary>
        public static IMsSqlServerSqlServerAuthentification MsSqlServerAuthentification()
        {
            return new MsSqlServerSqlServerAuthentificationImpl();
        }
        /// <summary>
        /// Creates a SQL-login authentication with the given ObjectId, so a caller can rebuild an
        /// object with a known identity; two objects made with the same Guid compare equal even if
        /// their credentials differ.
        /// </summary>
        public static IMsSqlServerSqlServerAuthentification MsSqlServerAuthentification(Guid objectId)
        {
            return new MsSqlServerSqlServerAuthentificationImpl(objectId);
        }

        /// <summary>
        /// Mutable SQL Server login credentials; the shared ObjectId handling comes from
        /// BaseMsSqlServerAuthentification, and this class adds Username, Password and the
        /// type-specific validation and snapshot conversion.
        /// </summary>
        private sealed class MsSqlServerSqlServerAuthentificationImpl : BaseMsSqlServerAuthentification,
                                                                         IMsSqlServerSqlServerAuthentification
        {
            public MsSqlServerSqlServerAuthentificationImpl(Guid objectId) : base(objectId)
            {
            }

            /// <summary>
            /// Chains to the Guid constructor, so each parameterless construction gets its own new
            /// identity.
            /// </summary>
            public MsSqlServerSqlServerAuthentificationImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Used only by the snapshot's ToMutableObject; it copies the credentials back into
            /// settable properties, and the base constructor receives the snapshot as well.
            /// </summary>
            internal MsSqlServerSqlServerAuthentificationImpl(
                IMsSqlServerSqlServerAuthentificationSnapshot snapshot) : base(snapshot)
            {
                Username = snapshot.Username;
                Password = snapshot.Password;
            }

            /// <summary>
            /// Fixed discriminator value; it is what tells this class apart from the Windows
            /// variant when a caller holds only the base authentication type.
            /// </summary>
            public override EMsSqlServerAuthentification AuthentificationType => EMsSqlServerAuthentification.MsSql;

            public string Username { get; set; }
            /// <summary>
            /// ToString below leaves out Password, so the string form carries only ObjectId, type
            /// and Username.
            /// </summary>
            public string Password { get; set; }

            /// <summary>
            /// Delegates all rule checking to MsSqlServerSqlServerAuthentificationValidator;
            /// ToImmutable calls this before it builds a snapshot.
            /// </summary>
            public override void Validate()
            {
                MsSqlServerSqlServerAuthentificationValidator.Validate(this);
            }

            /// <summary>
            /// Validation runs before the snapshot is built, so if the validator throws, no
            /// snapshot is created and the mutable object stays as it was.
            /// </summary>
            public IMsSqlServerSqlServerAuthentificationSnapshot ToImmutable()
            {
                Validate();
                return new MsSqlServerSqlServerAuthentificationSnapshotImpl(this);
            }

            /// <summary>
            /// Overrides the base class's out-parameter form so code that holds only the general
            /// authentication type can still get a snapshot; it forwards to the typed ToImmutable,
            /// which validates as well.
            /// </summary>
            public override void ToImmutable(out IMsSqlServerAuthentificationSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IMsSqlServerSqlServerAuthentificationSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// The as-cast turns any object that does not implement
            /// IMsSqlServerSqlServerAuthentification into null, which the typed overload then
            /// rejects, so such an object never compares equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IMsSqlServerSqlServerAuthentification);
            }

            /// <summary>
            /// Identity is ObjectId alone: two instances with the same ObjectId but different
            /// Username are equal, and two with identical credentials but different ObjectIds are
            /// not.
            /// </summary>
            public bool Equals(IMsSqlServerSqlServerAuthentification obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// Hashing only ObjectId matches Equals and keeps the hash stable while Username or
            /// Password change, so an instance stays findable in a HashSet after its fields are
            /// edited.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                // Yields a string such as
                // IMsSqlServerSqlServerAuthentification[ObjectId=<guid>,AuthentificationType=MsSql,Username=reader],
                // with no comma before the closing bracket.
                return $"{nameof(IMsSqlServerSqlServerAuthentification)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(AuthentificationType)}={AuthentificationType}," +
                       $"{nameof(Username)}={Username}" +
                       $"]";
            }
        }

        /// <summary>
        /// Read-only counterpart of the SQL-login authentication; its properties have getters only,
        /// so the values taken in the constructor cannot be reassigned afterwards.
        /// </summary>
        private sealed class
            MsSqlServerSqlServerAuthentificationSnapshotImpl : BaseMsSqlServerAuthentificationSnapshot,
                                                               IMsSqlServerSqlServerAuthentificationSnapshot
        {
            /// <summary>
            /// Reached only from the mutable ToImmutable, which has already validated obj; Username
            /// and Password are read once here.
            /// </summary>
            internal MsSqlServerSqlServerAuthentificationSnapshotImpl(IMsSqlServerSqlServerAuthentification obj) : base(
                obj)
            {
                Username = obj.Username;
                Password = obj.Password;
            }

            public override EMsSqlServerAuthentification AuthentificationType => EMsSqlServerAuthentification.MsSql;

            public string Username { get; }
            public string Password { get; }

            /// <summary>
            /// Each call builds a new mutable instance from this snapshot, so edits to the result
            /// never reach the snapshot.
            /// </summary>
            public IMsSqlServerSqlServerAuthentification ToMutableObject()
            {
                return new MsSqlServerSqlServerAuthentificationImpl(this);
            }

            /// <summary>
            /// Base-typed out form of ToMutableObject, for callers that hold the snapshot only as
            /// the general authentication snapshot type.
            /// </summary>
            public override void ToMutableObject(out IMsSqlServerAuthentification mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IMsSqlServerSqlServerAuthentification mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Same pattern as the mutable class: the as-cast to the snapshot interface plus the
            /// ObjectId comparison define equality, so a value that does not implement the snapshot
            /// interface is never equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IMsSqlServerSqlServerAuthentificationSnapshot);
            }

            public bool Equals(IMsSqlServerSqlServerAuthentificationSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Leaves out Password as the mutable form does; the prefix names the snapshot
            /// interface, so logs tell the two forms apart.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IMsSqlServerSqlServerAuthentificationSnapshot)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(AuthentificationType)}={AuthentificationType}," +
                       $"{nameof(Username)}={Username}" +
                       $"]";
            }
        }


        /// <summary>
        /// Creates a Windows authentication with a fresh ObjectId; it has no fields of its own
        /// beyond what the base class provides.
        /// </summary>
        public static IMsSqlServerWindowsAuthentification WindowsAuthentification()
        {
            return new MsSqlServerWindowsAuthentificationImpl();
        }
        public static IMsSqlServerWindowsAuthentification WindowsAuthentification(Guid objectId)
        {
            return new MsSqlServerWindowsAuthentificationImpl(objectId);
        }

        /// <summary>
        /// Mutable Windows authentication; it holds no credential fields, so its content is just
        /// its identity and its fixed AuthentificationType.
        /// </summary>
        private sealed class MsSqlServerWindowsAuthentificationImpl : BaseMsSqlServerAuthentification,
                                                                       IMsSqlServerWindowsAuthentification
        {
            public MsSqlServerWindowsAuthentificationImpl(Guid objectId) : base(objectId)
            {
            }

            public MsSqlServerWindowsAuthentificationImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Snapshot-to-mutable constructor; since no fields of its own exist, it only hands the
            /// snapshot to the base constructor.
            /// </summary>
            internal MsSqlServerWindowsAuthentificationImpl(
                IMsSqlServerWindowsAuthentificationSnapshot snapshot) : base(snapshot)
            {
            }

            /// <summary>
            /// Windows discriminator, set against the MsSql value of the SQL-login class.
            /// </summary>
            public override EMsSqlServerAuthentification AuthentificationType => EMsSqlServerAuthentification.Windows;

            public override void Validate()
            {
                MsSqlServerWindowsAuthentificationValidator.Validate(this);
            }

            /// <summary>
            /// Validation still runs here through MsSqlServerWindowsAuthentificationValidator
            /// before a snapshot is built.
            /// </summary>
            public IMsSqlServerWindowsAuthentificationSnapshot ToImmutable()
            {
                Validate();
                return new MsSqlServerWindowsAuthentificationSnapshotImpl(this);
            }

            public override void ToImmutable(out IMsSqlServerAuthentificationSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IMsSqlServerWindowsAuthentificationSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Identity by ObjectId, exactly as in the SQL-login class; a SQL-login object is equal
            /// only if it also implements IMsSqlServerWindowsAuthentification.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IMsSqlServerWindowsAuthentification);
            }

            public bool Equals(IMsSqlServerWindowsAuthentification obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Produces
            /// IMsSqlServerWindowsAuthentification[ObjectId=&lt;guid&gt;,AuthentificationType=Windows],
            /// since there is no user name to show.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IMsSqlServerWindowsAuthentification)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(AuthentificationType)}={AuthentificationType}" +
                       $"]";
            }
        }

        /// <summary>
        /// Read-only Windows authentication; with no fields of its own it is defined by its
        /// ObjectId and fixed type.
        /// </summary>
        private sealed class
            MsSqlServerWindowsAuthentificationSnapshotImpl : BaseMsSqlServerAuthentificationSnapshot,
                                                             IMsSqlServerWindowsAuthentificationSnapshot
        {
            internal MsSqlServerWindowsAuthentificationSnapshotImpl(IMsSqlServerWindowsAuthentification obj) : base(
                obj)
            {
            }

            public override EMsSqlServerAuthentification AuthentificationType => EMsSqlServerAuthentification.Windows;

            /// <summary>
            /// Builds a new mutable Windows authentication through the internal snapshot
            /// constructor.
            /// </summary>
            public IMsSqlServerWindowsAuthentification ToMutableObject()
            {
                return new MsSqlServerWindowsAuthentificationImpl(this);
            }

            public override void ToMutableObject(out IMsSqlServerAuthentification mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IMsSqlServerWindowsAuthentification mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IMsSqlServerWindowsAuthentificationSnapshot);
            }

            public bool Equals(IMsSqlServerWindowsAuthentificationSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"{nameof(IMsSqlServerWindowsAuthentificationSnapshot)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(AuthentificationType)}={AuthentificationType}" +
                       $"]";
            }
        }

        #endregion

        /// <summary>
        /// Creates an empty server connection record with a fresh ObjectId; Name, ServerAddress and
        /// Authentification start as null.
        /// </summary>
        public static IMsSqlServerConnectionData ServerConnectionData()
        {
            return new MsSqlServerConnectionDataImpl();
        }
        public static IMsSqlServerConnectionData ServerConnectionData(Guid objectId)
        {
            return new MsSqlServerConnectionDataImpl(objectId);
        }

        /// <summary>
        /// Mutable server connection record that nests a mutable authentication object, which may
        /// be either of the two authentication kinds above.
        /// </summary>
        private sealed class MsSqlServerConnectionDataImpl : BaseMsSqlManagementObject,
                                                              IMsSqlServerConnectionData
        {
            public MsSqlServerConnectionDataImpl(Guid objectId) : base(objectId)
            {
            }

            public MsSqlServerConnectionDataImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Converts the nested authentication snapshot with the AsMutable extension, so the
            /// rebuilt record holds a mutable authentication, matching the property's type.
            /// </summary>
            internal MsSqlServerConnectionDataImpl(IMsSqlServerConnectionDataSnapshot snapshot) : base(snapshot)
            {
                Name = snapshot.Name;
                ServerAddress = snapshot.ServerAddress;
                Authentification = snapshot.Authentification.AsMutable();
            }

            public string Name { get; set; }
            public string ServerAddress { get; set; }
            /// <summary>
            /// Typed as the general authentication interface, so either a SQL-login or a Windows
            /// object can be assigned; the snapshot constructor later calls AsImmutable on whatever
            /// is stored here.
            /// </summary>
            public IMsSqlServerAuthentification Authentification { get; set; }

            public override void Validate()
            {
                MsSqlServerConnectionDataValidator.Validate(this);
            }

            /// <summary>
            /// The record's own validator runs first; the nested authentication is then turned into
            /// a snapshot by the snapshot constructor through AsImmutable.
            /// </summary>
            public IMsSqlServerConnectionDataSnapshot ToImmutable()
            {
                Validate();
                return new MsSqlServerConnectionDataSnapshotImpl(this);
            }

            public void ToImmutable(out IMsSqlServerConnectionDataSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Equality uses only ObjectId, so two records with the same server address but
            /// different ids are different objects.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IMsSqlServerConnectionData);
            }

            public bool Equals(IMsSqlServerConnectionData obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Embeds the nested authentication's ToString, so the output nests a bracketed block,
            /// for example
            /// ...,Authentification=IMsSqlServerWindowsAuthentification[ObjectId=&lt;guid&gt;,AuthentificationType=Windows]].
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IMsSqlServerConnectionData)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Name)}={Name}," +
                       $"{nameof(ServerAddress)}={ServerAddress}," +
                       $"{nameof(Authentification)}={Authentification}" +
                       $"]";
            }
        }

        /// <summary>
        /// Read-only server connection record whose authentication is held as a snapshot.
        /// </summary>
        private sealed class
            MsSqlServerConnectionDataSnapshotImpl : BaseMsSqlManagementObjectSnapshot,
                                                    IMsSqlServerConnectionDataSnapshot
        {
            internal MsSqlServerConnectionDataSnapshotImpl(IMsSqlServerConnectionData obj) : base(obj)
            {
                Name = obj.Name;
                ServerAddress = obj.ServerAddress;
                // The nested authentication is turned into its snapshot form here, so the stored
                // value matches the snapshot-typed property.
                Authentification = obj.Authentification.AsImmutable();
            }

            public string Name { get; }
            public string ServerAddress { get; }
            public IMsSqlServerAuthentificationSnapshot Authentification { get; }

            /// <summary>
            /// Goes back through the internal constructor, which turns the nested authentication
            /// snapshot into a mutable object again with AsMutable.
            /// </summary>
            public IMsSqlServerConnectionData ToMutableObject()
            {
                return new MsSqlServerConnectionDataImpl(this);
            }

            public void ToMutableObject(out IMsSqlServerConnectionData mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IMsSqlServerConnectionDataSnapshot);
            }

            public bool Equals(IMsSqlServerConnectionDataSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Shows the nested authentication snapshot's string inside this one, with Password
            /// left out at both levels.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IMsSqlServerConnectionDataSnapshot)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Name)}={Name}," +
                       $"{nameof(ServerAddress)}={ServerAddress}," +
                       $"{nameof(Authentification)}={Authentification}" +
                       $"]";
            }
        }


        /// <summary>
        /// Creates an empty mapping with a fresh ObjectId; both Guid fields hold default(Guid) and
        /// Database is null until set.
        /// </summary>
        public static IMsSqlDatabaseToSapConnectionMapping DatabaseToSapConnectionMapping()
        {
            return new MsSqlDatabaseToSapConnectionMappingImpl();
        }
        public static IMsSqlDatabaseToSapConnectionMapping DatabaseToSapConnectionMapping(Guid objectId)
        {
            return new MsSqlDatabaseToSapConnectionMappingImpl(objectId);
        }

        /// <summary>
        /// Mutable link from a SQL Server record and a SAP connection, both held as Guids, to a
        /// database name.
        /// </summary>
        private sealed class MsSqlDatabaseToSapConnectionMappingImpl : BaseMsSqlManagementObject,
                                                                   IMsSqlDatabaseToSapConnectionMapping
        {
            public MsSqlDatabaseToSapConnectionMappingImpl(Guid objectId) : base(objectId)
            {
            }

            public MsSqlDatabaseToSapConnectionMappingImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Copies the two ids and the database name from the snapshot; Guid is a value type, so
            /// the ids are copied by value.
            /// </summary>
            internal MsSqlDatabaseToSapConnectionMappingImpl(IMsSqlDatabaseToSapConnectionMappingSnapshot snapshot) : base(snapshot)
            {
                MsSqlServerId = snapshot.MsSqlServerId;
                SapConnectionId = snapshot.SapConnectionId;
                Database = snapshot.Database;
            }
            
            public Guid MsSqlServerId { get; set; }
            public Guid SapConnectionId { get; set; }
            public string Database { get; set; }
            /// <summary>
            /// MsSqlDatabaseToSapConnectionMappingValidator checks the mapping; ToImmutable depends
            /// on it running before the snapshot is built.
            /// </summary>
            public override void Validate()
            {
                MsSqlDatabaseToSapConnectionMappingValidator.Validate(this);
            }

            public IMsSqlDatabaseToSapConnectionMappingSnapshot ToImmutable()
            {
                Validate();
                return new MsSqlDatabaseToSapConnectionMappingSnapshotImpl(this);
            }

            public void ToImmutable(out IMsSqlDatabaseToSapConnectionMappingSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Two mappings with the same server id, SAP id and database are still unequal if their
            /// ObjectIds differ, since only ObjectId is compared.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IMsSqlDatabaseToSapConnectionMapping);
            }

            public bool Equals(IMsSqlDatabaseToSapConnectionMapping obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Lists every field, for example
            /// IMsSqlDatabaseToSapConnectionMapping[ObjectId=&lt;guid&gt;,MsSqlServerId=&lt;guid&gt;,SapConnectionId=&lt;guid&gt;,Database=Sales].
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IMsSqlDatabaseToSapConnectionMapping)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(MsSqlServerId)}={MsSqlServerId}," +
                       $"{nameof(SapConnectionId)}={SapConnectionId}," +
                       $"{nameof(Database)}={Database}" +
                       $"]";
            }
        }
        
        /// <summary>
        /// Read-only mapping; its fields are fixed once the constructor has copied them from a
        /// validated mutable mapping.
        /// </summary>
        private sealed class
            MsSqlDatabaseToSapConnectionMappingSnapshotImpl : BaseMsSqlManagementObjectSnapshot,
                                                          IMsSqlDatabaseToSapConnectionMappingSnapshot
        {
            internal MsSqlDatabaseToSapConnectionMappingSnapshotImpl(IMsSqlDatabaseToSapConnectionMapping obj) : base(obj)
            {
                MsSqlServerId = obj.MsSqlServerId;
                SapConnectionId = obj.SapConnectionId;
                Database = obj.Database;
            }
            
            public Guid MsSqlServerId { get; }
            public Guid SapConnectionId { get; }
            public string Database { get; }

            /// <summary>
            /// Returns a new editable mapping carrying the same ids and database name.
            /// </summary>
            public IMsSqlDatabaseToSapConnectionMapping ToMutableObject()
            {
                return new MsSqlDatabaseToSapConnectionMappingImpl(this);
            }

            public void ToMutableObject(out IMsSqlDatabaseToSapConnectionMapping mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IMsSqlDatabaseToSapConnectionMappingSnapshot);
            }

            public bool Equals(IMsSqlDatabaseToSapConnectionMappingSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"{nameof(IMsSqlDatabaseToSapConnectionMappingSnapshot)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(MsSqlServerId)}={MsSqlServerId}," +
                       $"{nameof(SapConnectionId)}={SapConnectionId}," +
                       $"{nameof(Database)}={Database}" +
                       $"]";
            }
        }
        
        /// <summary>
        /// Creates empty connection info with a fresh ObjectId; both nested snapshot properties
        /// start as null.
        /// </summary>
        public static IMsSqlServerConnectionInfoOfSapConnection MsSqlServerConnectionInfoOfSapConnection()
        {
            return new MsSqlServerConnectionInfoOfSapConnectionImpl();
        }
        public static IMsSqlServerConnectionInfoOfSapConnection MsSqlServerConnectionInfoOfSapConnection(Guid objectId)
        {
            return new MsSqlServerConnectionInfoOfSapConnectionImpl(objectId);
        }

        /// <summary>
        /// Mutable pairing of a server connection snapshot with a database mapping snapshot; unlike
        /// the other mutable classes, its nested values stay in snapshot form.
        /// </summary>
        private sealed class MsSqlServerConnectionInfoOfSapConnectionImpl : BaseMsSqlManagementObject,
                                                                   IMsSqlServerConnectionInfoOfSapConnection
        {
            public MsSqlServerConnectionInfoOfSapConnectionImpl(Guid objectId) : base(objectId)
            {
            }

            public MsSqlServerConnectionInfoOfSapConnectionImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Assigns the nested snapshot references directly, so the mutable object and the
            /// snapshot share the same nested instances.
            /// </summary>
            public MsSqlServerConnectionInfoOfSapConnectionImpl(IMsSqlServerConnectionInfoOfSapConnectionSnapshot snapshot) : base(snapshot)
            {
                SqlServerConnectionData = snapshot.SqlServerConnectionData;
                SqlServerDatabase = snapshot.SqlServerDatabase;
            }
            
            /// <summary>
            /// To change the server data, assign a different snapshot here; the property's type has
            /// no setters for its fields.
            /// </summary>
            public IMsSqlServerConnectionDataSnapshot SqlServerConnectionData { get; set; }
            public IMsSqlDatabaseToSapConnectionMappingSnapshot SqlServerDatabase { get; set; }

            public override void Validate()
            {
                MsSqlServerConnectionInfoOfSapConnectionValidator.Validate(this);
            }

            /// <summary>
            /// Runs MsSqlServerConnectionInfoOfSapConnectionValidator, then wraps the current
            /// nested snapshot references in a new snapshot.
            /// </summary>
            public IMsSqlServerConnectionInfoOfSapConnectionSnapshot ToImmutable()
            {
                Validate();
                return new MsSqlServerConnectionInfoOfSapConnectionSnapshotImpl(this);
            }

            public void ToImmutable(out IMsSqlServerConnectionInfoOfSapConnectionSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Identity by ObjectId only; the nested server data and mapping play no part in
            /// equality.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IMsSqlServerConnectionInfoOfSapConnection);
            }

            public bool Equals(IMsSqlServerConnectionInfoOfSapConnection obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"{nameof(IMsSqlServerConnectionInfoOfSapConnection)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(SqlServerConnectionData)}={SqlServerConnectionData}," +
                       $"{nameof(SqlServerDatabase)}={SqlServerDatabase}" +
                       $"]";
            }
        }
        
        /// <summary>
        /// Read-only connection info that can also produce the connection string for its server and
        /// database.
        /// </summary>
        private sealed class
            MsSqlServerConnectionInfoOfSapConnectionSnapshotImpl : BaseMsSqlManagementObjectSnapshot,
                                                          IMsSqlServerConnectionInfoOfSapConnectionSnapshot
        {
            public MsSqlServerConnectionInfoOfSapConnectionSnapshotImpl(IMsSqlServerConnectionInfoOfSapConnection obj) : base(obj)
            {
                // Both references are taken as they are from the mutable object, so no conversion
                // happens for the nested values.
                SqlServerConnectionData = obj.SqlServerConnectionData;
                SqlServerDatabase = obj.SqlServerDatabase;
            }
            
            public IMsSqlServerConnectionDataSnapshot SqlServerConnectionData { get; }
            public IMsSqlDatabaseToSapConnectionMappingSnapshot SqlServerDatabase { get; }

            public IMsSqlServerConnectionInfoOfSapConnection ToMutableObject()
            {
                return new MsSqlServerConnectionInfoOfSapConnectionImpl(this);
            }

            public void ToMutableObject(out IMsSqlServerConnectionInfoOfSapConnection mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Passes the whole server connection snapshot and just the Database name from the
            /// mapping to MsSqlManagementHelper.CreateConnectionString; SqlServerDatabase must not
            /// be null, because its Database member is read directly.
            /// </summary>
            public string GetSqlServerConnectionString()
            {
                return Helper.MsSqlManagementHelper.CreateConnectionString(SqlServerConnectionData, SqlServerDatabase.Database);
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IMsSqlServerConnectionInfoOfSapConnectionSnapshot);
            }

            public bool Equals(IMsSqlServerConnectionInfoOfSapConnectionSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Embeds both nested snapshots' strings, so the output holds the server data, its
            /// authentication and the mapping as nested bracketed blocks.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IMsSqlServerConnectionInfoOfSapConnectionSnapshot)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(SqlServerConnectionData)}={SqlServerConnectionData}," +
                       $"{nameof(SqlServerDatabase)}={SqlServerDatabase}" +
                       $"]";
            }
        }

    }
}
