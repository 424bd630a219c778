/*
 * Orders credentials snapshots by their Client string, ignoring case under the invariant culture.
 * The password is not used. Callers get one of two lazily created singletons, InstanceAsc or
 * InstanceDesc, and each passes its direction to the base comparer.
 * ConnectionWithCredentialsComparer uses both instances to break ties between connections that
 * have equal descriptions.
 */
using System;
using fentaVel.Common.Data.Comparer.Base;
using fentaVel.Common.Models.SapConnection.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Comparer {
    /// <summary>
    /// A comparer that compares two instances on the client. Does not use the password.
    /// </summary>
    public sealed class CredentialsClientComparer : BaseGenericClassComparer<ICredentialsSnapshot> {
        #region Instances
        /// <summary>
        /// One lock guards both singletons, so creating either instance waits for the other.
        /// </summary>
        private static readonly object SingletonSyncObject = new object();
        private static volatile CredentialsClientComparer _instanceAsc;
        /// <summary>
        /// Volatile, like _instanceAsc, so the unlocked first read in InstanceDesc sees an instance
        /// assigned by another thread.
        /// </summary>
        private static volatile CredentialsClientComparer _instanceDesc;

        /// <summary>
        /// Ascending instance.
        /// </summary>
        public static CredentialsClientComparer InstanceAsc {
            get {
                if (_instanceAsc != null) {
                    return _instanceAsc;
                }

                lock (SingletonSyncObject) {
                    // Second check under the lock: a thread that waited on the lock finds the
                    // instance already built and does not replace it.
                    if (_instanceAsc == null) {
                        _instanceAsc = new CredentialsClientComparer(true);
                    }
                }

                return _instanceAsc;
            }
        }

        /// <summary>
        /// Descending instance.
        /// </summary>
        public static CredentialsClientComparer InstanceDesc {
            get {
                if (_instanceDesc != null) {
                    return _instanceDesc;
                }

                lock (SingletonSyncObject) {
                    if (_instanceDesc == null) {
                        // Passing false here is the only difference from InstanceAsc.
                        _instanceDesc = new CredentialsClientComparer(false);
                    }
                }

                return _instanceDesc;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Private, so the two static properties are the only source of instances.
        /// </summary>
        private CredentialsClientComparer(bool ascending = true) : base(ascending) { /* NOP */ }
        #endregion

        /// <inheritdoc cref="BaseGenericClassComparer{TType}.DoCompare"/>
        protected override int DoCompare(ICredentialsSnapshot x, ICredentialsSnapshot y) {
            // Client strings such as "100" and "200" compare ordinally digit by digit, so "20"
            // sorts after "100".
            return string.Compare(x.Client, y.Client, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
