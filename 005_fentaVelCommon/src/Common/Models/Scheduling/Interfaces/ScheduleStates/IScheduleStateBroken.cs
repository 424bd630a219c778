/*
 * Editable broken schedule state holding a list of records that describe the break. The list is
 * exposed read-only and is changed through Add and Remove.
 */
using fentaVel.Common.Models.Interfaces;
using System;
using System.Collections.ObjectModel;

namespace fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates
{
    public interface IScheduleStateBroken : IEquatable<IScheduleStateBroken>, IScheduleState, IContraVarianceConvertibleMutable<IScheduleStateBrokenSnapshot>, IConvertibleMutable<IScheduleStateBrokenSnapshot, IScheduleStateBroken>
    {
        ReadOnlyCollection<IScheduleStateBrokenTypeRecord> Records { get; }

        void Add(IScheduleStateBrokenTypeRecord record);

        /// <summary>
        /// IList is fully qualified here because System.Collections.Generic is not imported in this
        /// file.
        /// </summary>
        void Add(System.Collections.Generic.IList<IScheduleStateBrokenTypeRecord> records);

        void Remove(IScheduleStateBrokenTypeRecord record);
    }
}
