/*
 * Orders connection snapshots by Description, ignoring case under the invariant culture, and
 * breaks ties by comparing their SelectedCredential with CredentialsClientComparer. The credential
 * comparer instance is picked to match this comparer's own Ascending flag. The only way to get an
 * instance is the lazily created InstanceAsc singleton.
 */
using System;
using fentaVel.Common.Data.Comparer.Base;
using fentaVel.Common.Models.SapConnection.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Comparer {
    /// <summary>
    /// A comparer that compares two instances depending on the connection description and the description 
    /// of the selected credential.
    /// </summary>
    public sealed class ConnectionWithCredentialsComparer : BaseGenericClassComparer<IConnectionSnapshot> {
        #region Instances
        /// <summary>
        /// Lock object that serializes the first creation of the singleton.
        /// </summary>
        private static readonly object SingletonSyncObject = new object();
        /// <summary>
        /// Volatile, so the unlocked read at the top of the getter sees an instance that another
        /// thread assigned.
        /// </summary>
        private static volatile ConnectionWithCredentialsComparer _instanceAsc;

        /// <summary>
        /// Ascending instance.
        /// </summary>
        public static ConnectionWithCredentialsComparer InstanceAsc {
            get {
                // Fast path: once the instance exists, the lock is never taken again.
                if (_instanceAsc != null) {
                    return _instanceAsc;
                }

                lock (SingletonSyncObject) {
                    // Checked again under the lock because two threads can both pass the first
                    // check, and each would otherwise create its own instance.
                    if (_instanceAsc == null) {
                        _instanceAsc = new ConnectionWithCredentialsComparer(true);
                    }
                }

                return _instanceAsc;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Private, so callers cannot create their own comparers and must use InstanceAsc, which
        /// passes true.
        /// </summary>
        private ConnectionWithCredentialsComparer(bool ascending = true) : base(ascending) { /* NOP */ }
        #endregion

        /// <inheritdoc cref="BaseGenericClassComparer{TType}.DoCompare"/>
        protected override int DoCompare(IConnectionSnapshot x, IConnectionSnapshot y) {
            // For example, "Prod" and "PROD" give 0 here and fall through to the credential
            // comparison.
            int compare = string.Compare(x.Description, y.Description, StringComparison.InvariantCultureIgnoreCase);
            if (compare == 0) {
                return Ascending
                    ? CredentialsClientComparer.InstanceAsc.Compare(x.SelectedCredential, y.SelectedCredential)
                    : CredentialsClientComparer.InstanceDesc.Compare(x.SelectedCredential, y.SelectedCredential);
            }

            return compare;
        }
    }
}
