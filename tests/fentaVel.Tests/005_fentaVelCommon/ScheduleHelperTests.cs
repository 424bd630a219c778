/*
 * Checks that ScheduleHelper.AsDownloadJob copies a schedule snapshot's identity, name, slots,
 * export settings and requests into a download job, and that two schedule flags add a record limit
 * and a repository condition size.
 */
using System.Linq;
using fentaVel.Common.Models.Download;
using fentaVel.Common.Models.Scheduling.Helper;
using Xunit;

namespace fentaVel.Tests.fentaVelCommon
{
	public sealed class ScheduleHelperTests
	{
		[Fact]
		public void AsDownloadJob_TakesTheScheduleOver_AndLimitsALayoutOnlyRun()
		{
			// Reuses the workday schedule of ScheduleModelDtoMapperTests; it stays mutable so the
			// flags can be changed below.
			var schedule = ScheduleModelDtoMapperTests.Schedule();
			var snapshot = schedule.ToImmutable();

			var job = ScheduleHelper.AsDownloadJob(snapshot, snapshot.DownloadRequests);

			Assert.Equal(snapshot.ScheduleId, job.ScheduleId);
			Assert.Equal(snapshot.OwnerId, job.OwnerId);
			Assert.Equal("Nightly documents", job.Name);
			Assert.Equal(3, job.Slots);
			Assert.Equal(snapshot.TargetFormatExportSettings.ObjectId, job.TargetFormatExportSettings.ObjectId);
			Assert.Equal(snapshot.DownloadRequests.Select(x => x.ObjectId), job.DownloadRequests.Select(x => x.ObjectId));
			// No condition size is set while the dependency size is not limited.
			Assert.Null(job.RepositoryConditionSize);

			// table layouts only: one record a table; limited dependency size: 100 conditions
			schedule.CreateTableLayoutsOnly = true;
			schedule.LimitDependencySize = true;
			snapshot = schedule.ToImmutable();
			job = ScheduleHelper.AsDownloadJob(snapshot, snapshot.DownloadRequests);
			Assert.Equal(EDownloadRecordLimitType.Limited, job.RecordsLimitation.LimitType);
			Assert.Equal(1, job.RecordsLimitation.Limit);
			Assert.Equal(100, job.RepositoryConditionSize);
		}
	}
}
