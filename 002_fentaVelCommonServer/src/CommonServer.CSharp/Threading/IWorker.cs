/*
 * Declares a unit of background work that can be started, cancelled, waited on and duplicated. Its
 * status flags, TaskStatus and Wait overloads mirror those of System.Threading.Tasks.Task.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace fentaVel.CommonServer.Threading
{
    public interface IWorker
    {
        void StartWork();
        IWorker Copy();
        /// <summary>
        /// Returns the given number of copies as one sequence.
        /// </summary>
        IEnumerable<IWorker> Copy(int times);

        bool IsAlive { get; }

        Exception LastWorkerException { get; }

        void CancelWork();

        bool IsCanceled { get; }

        bool IsCompleted { get; }

        bool IsFaulted { get; }

        TaskStatus Status { get; }

        void Wait();

        void Wait(int millisecondsTimeout);

        void Wait(CancellationToken cancellationToken);

        bool Wait(TimeSpan timeout);

        bool Wait(int millisecondsTimeout, CancellationToken cancellationToken);
    }
}
