using System.Collections.Generic;
using prilaTor.Extensions;
using fentaVel.Common.Data.Comparer;
using fentaVel.Common.Data.Comparer.Base;

namespace fentaVel.Common.Models.Comparer {
    /// <inheritdoc />
    /// <summary>
    /// A comparer for the <see cref="T:fentaVel.Common.Models.ETargetFormat" />
    /// </summary>
    public sealed class ETargetFormatComparer : BaseGenericStructComparer<ETargetFormat> {
        /// <summary>
        /// The singleton instance holder
        /// </summary>
        private static volatile ETargetFormatComparer _instanceAsc;

        /// <summary>
        /// The singleton instance holder
        /// </summary>
        private static volatile ETargetFormatComparer _instanceDesc;

        /// <summary>
        /// The static constructor instance
        /// </summary>
        public static ETargetFormatComparer InstanceAsc {
            get {
                if (_instanceAsc != null)
                    return _instanceAsc;

                lock (SingletonSyncObject) {
                    if (_instanceAsc == null)
                        _instanceAsc = new ETargetFormatComparer();
                }

                return _instanceAsc;
            }
        }

        /// <summary>
        /// The static constructor instance
        /// </summary>
        public static ETargetFormatComparer InstanceDesc {
            get {
                if (_instanceDesc != null)
                    return _instanceDesc;

                lock (SingletonSyncObject) {
                    if (_instanceDesc == null)
                        _instanceDesc = new ETargetFormatComparer(ascending: false);
                }

                return _instanceDesc;
            }
        }

        /// <summary>
        /// The synchronization object for the singleton instances
        /// </summary>
        private static object SingletonSyncObject { get; } = new object();

        private ETargetFormatComparer(bool ascending = true) : base(ascending) { }

        protected override int DoCompare(ETargetFormat x, ETargetFormat y) {
            var valueX = x.AsString();
            var valueY = y.AsString();

            return BasicCompareOperations.Compare(x: valueX, y: valueY);
        }
    }
}
