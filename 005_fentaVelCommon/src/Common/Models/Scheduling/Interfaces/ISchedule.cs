/*
 * Editable schedule that extends a download definition with a state, a recurrence and two flags.
 * It pairs with IScheduleSnapshot through the generic base interfaces.
 */
using fentaVel.Common.Models.DownloadDataStructure.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces;
using fentaVel.Common.Models.Scheduling.Interfaces.Base;
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Scheduling.Interfaces
{
    public interface ISchedule : IEquatable<ISchedule>, IDownloadDefinitionDataStructure, IScheduleObject, IContraVarianceConvertibleMutable<IScheduleSnapshot>, IConvertibleMutable<IScheduleSnapshot, ISchedule>
    {
        /// <summary>
        /// IScheduleState.StateType has no setter, so moving between Ok and Broken means assigning
        /// a different state object here.
        /// </summary>
        IScheduleState ScheduleState { get; set; }

        IRecurrence Recurrence { get; set; }

        bool CreateTableLayoutsOnly { get; set; }

        bool LimitDependencySize { get; set; }
    }
}
