/*
 * Builds session and authentification objects in two forms: a mutable one whose User can be set,
 * and a snapshot made from it. ToImmutable runs the matching validator first, so a snapshot is
 * only made from an object that passed BaseObjectValidator and has a non-null User.
 * ToMutableObject turns a snapshot back into a new mutable object through the snapshot
 * constructor. A newly created object has no User, so callers must assign User before ToImmutable
 * or it throws. Equality and hash codes depend only on ObjectId.
 */
using System;
using System.Collections.Concurrent;
using fentaVel.Common.Models.Sessionmanagement.Base;
using fentaVel.Common.Models.Sessionmanagement.Interfaces;
using fentaVel.Common.Models.Sessionmanagement.Validators;
using fentaVel.Common.Models.Usermanagement.Interfaces;

namespace fentaVel.Common.Models.Sessionmanagement
{
    /// <summary>
    /// Create any <see cref="ISession"/> object
    /// </summary>
    public static class SessionFactory
    {
        #region Session Methods

        /// <summary>
        /// Each call gets a fresh random ObjectId from Guid.NewGuid, so two calls give objects that
        /// are not equal in practice. User starts null and SessionInformation starts empty.
        /// </summary>
        public static ISession Session()
        {
            return new SessionImpl();
        }

        /// <summary>
        /// Reuses the given ID. Two sessions made with the same Guid are Equal and hash alike even
        /// if their User or SessionInformation differ.
        /// </summary>
        public static ISession Session(Guid sessionId)
        {
            return new SessionImpl(sessionId);
        }

        /// <summary>
        /// Mutable session: User can be reassigned and SessionInformation entries changed, but the
        /// dictionary reference itself is fixed after construction.
        /// </summary>
        private sealed class SessionImpl : BaseSessionObject, ISession
        {
            #region Constructor

            public SessionImpl(Guid objectId)
                : base (objectId)
            {
                // Only the new-object path creates a dictionary. The snapshot path below takes
                // over the snapshot's instance instead.
                SessionInformation = new ConcurrentDictionary<string, object>();
            }

            /// <summary>
            /// Chains to the Guid constructor, so the dictionary is created on this path too.
            /// </summary>
            public SessionImpl() : this (Guid.NewGuid())
            {
            }

            /// <summary>
            /// Used by SessionSnapshotImpl.ToMutableObject to rebuild a mutable session from a
            /// snapshot.
            /// </summary>
            public SessionImpl(ISessionSnapshot snapshot)
            : base (snapshot)
            {
                User = snapshot.User;
                // Assigns the snapshot's dictionary reference, not a copy. The rebuilt session,
                // the snapshot and the session it was taken from all share one
                // ConcurrentDictionary, so an entry added through any of them shows in all.
                SessionInformation = snapshot.SessionInformation;
            }


            #endregion Constructor

            #region Interface Implementations

            /// <summary>
            /// Null until set. SessionValidator rejects a null User, so this must be assigned
            /// before ToImmutable.
            /// </summary>
            public IUserSnapshot User { get; set; }

            /// <summary>
            /// Session storage for additional information.
            /// </summary>
            public ConcurrentDictionary<string, object> SessionInformation { get; }

            /// <summary>
            /// Replaces the base validation with SessionValidator, which runs BaseObjectValidator
            /// and then throws an ExporterException with SessionValidationUserIsNull if User is
            /// null.
            /// </summary>
            public override void Validate()
            {
                SessionValidator.Validate(this);
            }

            public ISessionSnapshot ToImmutable()
            {
                // Runs before the snapshot is built, so an invalid session throws here and no
                // snapshot is returned.
                Validate();
                return new SessionSnapshotImpl(this);
            }

            /// <summary>
            /// Same result as the parameterless ToImmutable, including the exception on invalid
            /// state.
            /// </summary>
            public void ToImmutable(out ISessionSnapshot immutable)
            {
                immutable = ToImmutable();
            }
            #endregion Interface Implementations

            #region Object Overrides

            /// <see cref="object.Equals"/>
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                // obj as ISession yields null for any other type, and Equals(ISession) then
                // returns false.
                return Equals(obj as ISession);
            }

            /// <see cref="IEquatable{T}.Equals"/>
            public bool Equals(ISession obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            /// <see cref="object.GetHashCode"/>
            public override int GetHashCode()
            {
                // Hashes ObjectId alone to stay consistent with Equals, which ignores User and
                // SessionInformation.
                return ObjectId.GetHashCode();
            }

            /// <see cref="object.ToString"/>
            public override string ToString()
            {
                // Gives for example ISession[ObjectId=<guid>,User=<User.ToString()>]. A null User
                // is formatted as an empty string, and SessionInformation is left out.
                return nameof(ISession) + "[" + string.Format("{0}={1},", nameof(ObjectId), ObjectId) +
                                                string.Format("{0}={1}", nameof(User), User) +
                                                "]";
            }

            #endregion Object Overrides
        }

        #endregion Session Methods

        #region SessionSnapshot Methods

        /// <summary>
        /// Read-only view: both properties are get-only, but SessionInformation is still the live
        /// dictionary of the session it came from, so its contents can change after the snapshot is
        /// taken.
        /// </summary>
        private sealed class SessionSnapshotImpl : BaseSessionObjectSnapshot, ISessionSnapshot
        {
            #region Constructor

            /// <summary>
            /// Only SessionImpl.ToImmutable calls this, after validation, so User is non-null when
            /// the snapshot is made.
            /// </summary>
            public SessionSnapshotImpl(ISession obj)
            : base (obj)
            {
                User = obj.User;
                SessionInformation = obj.SessionInformation;
            }

            #endregion Constructor

            #region Interfaces Implementations

            public IUserSnapshot User { get; }

            public ConcurrentDictionary<string, object> SessionInformation { get; }

            /// <summary>
            /// Each call returns a new SessionImpl. This snapshot's own values stay as they were,
            /// apart from the shared dictionary.
            /// </summary>
            public ISession ToMutableObject()
            {
                return new SessionImpl(this);
            }

            public void ToMutableObject(out ISession mutableObject)
            {
                mutableObject = ToMutableObject();
            }


            #endregion

            #region Object Overrides

            /// <see cref="object.Equals"/>
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                return Equals(obj as ISessionSnapshot);
            }

            /// <see cref="IEquatable{T}.Equals"/>
            public bool Equals(ISessionSnapshot obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            /// <see cref="object.GetHashCode"/>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <see cref="object.ToString"/>
            public override string ToString()
            {
                // Same format as the mutable form but prefixed with ISessionSnapshot, which tells
                // the two apart in output.
                return nameof(ISessionSnapshot) + "[" + string.Format("{0}={1},", nameof(ObjectId), ObjectId) +
                                                        string.Format("{0}={1}", nameof(User), User) +
                                                        "]";
            }

            #endregion Object Overrides

        }

        #endregion SessionSnapshot Methods

        #region Authentification Methods

        /// <summary>
        /// Same pattern as Session(): a random ObjectId and a null User. This object has no
        /// SessionInformation.
        /// </summary>
        public static IAuthentification Authentification()
        {
            return new AuthentificationImpl();
        }

        public static IAuthentification Authentification(Guid objectId)
        {
            return new AuthentificationImpl(objectId);
        }

        /// <summary>
        /// Mutable authentification object: mirrors SessionImpl but carries only User.
        /// </summary>
        private sealed class AuthentificationImpl : BaseSessionObject, IAuthentification
        {
            #region Constructor

            public AuthentificationImpl(Guid objectId)
            : base (objectId)
            {
            }

            public AuthentificationImpl() : this (Guid.NewGuid())
            {
            }

            /// <summary>
            /// Used by AuthentificationSnapshotImpl.ToMutableObject. It copies only the User
            /// reference.
            /// </summary>
            public AuthentificationImpl(IAuthentificationSnapshot snapshot)
            : base (snapshot)
            {
                User = snapshot.User;
            }


            #endregion Constructor

            #region Interface Implementations

            public IUserSnapshot User { get; set; }

            /// <summary>
            /// Delegates to AuthentificationValidator, which throws with
            /// AuthentificationValidationUserIsNull when User is null after the base checks.
            /// </summary>
            public override void Validate()
            {
                AuthentificationValidator.Validate(this);
            }

            public void ToImmutable(out IAuthentificationSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public IAuthentificationSnapshot ToImmutable()
            {
                // Validation runs first, so the snapshot constructor never receives an object from
                // this path that failed validation.
                Validate();
                return new AuthentificationSnapshotImpl(this);
            }
            #endregion Interface Implementations

            #region Object Overrides

            /// <see cref="object.Equals"/>
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                return Equals(obj as IAuthentification);
            }

            /// <see cref="IEquatable{T}.Equals"/>
            public bool Equals(IAuthentification obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            /// <see cref="object.GetHashCode"/>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <see cref="object.ToString"/>
            public override string ToString()
            {
                return nameof(IAuthentification) + "[" + string.Format("{0}={1},", nameof(ObjectId), ObjectId) +
                                                         string.Format("{0}={1}", nameof(User), User) +
                                                         "]";
            }

            #endregion Object Overrides
        }

        #endregion Authentification Methods

        #region AuthentificationSnapshot Methods

        /// <summary>
        /// Immutable counterpart holding a fixed User reference taken at construction.
        /// </summary>
        private sealed class AuthentificationSnapshotImpl : BaseSessionObjectSnapshot, IAuthentificationSnapshot
        {
            #region Constructor

            public AuthentificationSnapshotImpl(IAuthentification obj)
            :base (obj)
            {
                User = obj.User;
            }

            #endregion Constructor

            #region Interfaces Implementations

            public IUserSnapshot User { get; }

            public void ToMutableObject(out IAuthentification mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Returns a new mutable object on every call, so edits to its User never reach this
            /// snapshot.
            /// </summary>
            public IAuthentification ToMutableObject()
            {
                return new AuthentificationImpl(this);
            }


            #endregion

            #region Object Overrides

            /// <see cref="object.Equals"/>
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                return Equals(obj as IAuthentificationSnapshot);
            }

            /// <see cref="IEquatable{T}.Equals"/>
            public bool Equals(IAuthentificationSnapshot obj)
            {
                if (obj != null)
                {
                    // Compares by ObjectId only, so two snapshots of the same object taken before
                    // and after a User change are equal.
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            /// <see cref="object.GetHashCode"/>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <see cref="object.ToString"/>
            public override string ToString()
            {
                return nameof(IAuthentificationSnapshot) + "[" + string.Format("{0}={1},", nameof(ObjectId), ObjectId) +
                                                                 string.Format("{0}={1}", nameof(User), User) +
                                                                 "]";
            }

            #endregion Object Overrides

        }

        #endregion AuthentificationSnapshot Methods
    }
}
