using fentaVel.Common.Data.Comparer;
using fentaVel.Common.Data.Comparer.Base;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Comparer
{
    /// <summary>
    /// Base comparer for <see cref="IMsSqlDatabaseToSapConnectionMappingSnapshot" /> instance.
    /// </summary>
    public sealed class MsSqlDatabaseToSapConnectionMappingComparer : BaseGenericClassComparer<IMsSqlDatabaseToSapConnectionMappingSnapshot>
    {
        private static readonly object SingletonSyncObject = new object();

        /// <summary>
        /// Backing field for <see cref="InstanceAsc" />
        /// </summary>
        private static volatile MsSqlDatabaseToSapConnectionMappingComparer _instanceAsc;

        /// <summary>
        /// Singleton instance of the comparer sorting ascending.
        /// </summary>
        public static MsSqlDatabaseToSapConnectionMappingComparer InstanceAsc
        {
            get
            {
                // Use a construct to ensure proper lazy creation of instances
                if (_instanceAsc != null)
                {
                    return _instanceAsc;
                }

                lock (SingletonSyncObject)
                {
                    if (_instanceAsc == null)
                    {
                        _instanceAsc = new MsSqlDatabaseToSapConnectionMappingComparer();
                    }
                }

                return _instanceAsc;
            }
        }

        /// <summary>
        /// Private constructor. This class uses the singleton pattern.
        /// </summary>
        /// <param name="ascending">If the comparer should be ascending</param>
        private MsSqlDatabaseToSapConnectionMappingComparer(bool ascending = true)
            : base(ascending)
        { }

        /// <inheritdoc />
        protected override int DoCompare(IMsSqlDatabaseToSapConnectionMappingSnapshot x, IMsSqlDatabaseToSapConnectionMappingSnapshot y)
        {
            return BasicCompareOperations.Compare(x.Database, y.Database);
        }
    }
}
