/*
 * Declares the read-only counterpart of ISapTable. It exposes its fields as snapshots, offers
 * key-field subsets, and provides AsTable for conversion to an ITable.
 */
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace fentaVel.Common.Models.SapData.Interfaces
{
    public interface ISapTableSnapshot : IEquatable<ISapTableSnapshot>, ISapDataObjectSnapshot, IContraVarianceConvertibleImmutable<ISapTable>, IConvertibleImmutable<ISapTableSnapshot, ISapTable>
    {
        string Name { get; }

        string Description { get; }

        ReadOnlyCollection<ISapFieldSnapshot> Fields { get; }

        /// <summary>
        /// KeyFields is an IEnumerable while the other two are ReadOnlyCollection, so it offers no
        /// Count or indexer.
        /// </summary>
        IEnumerable<ISapFieldSnapshot> KeyFields { get; }

        ReadOnlyCollection<ISapFieldSnapshot> ExportableKeyFieldsWithoutMandant { get; }

        ITable AsTable(bool onlyKeyFields);
    }
}
