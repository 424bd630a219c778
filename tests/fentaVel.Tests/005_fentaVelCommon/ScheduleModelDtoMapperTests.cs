/*
 * Builds a complete schedule: a workday recurrence at 22:00, CSV export settings with a
 * destination folder and one download request. One test maps its snapshot to a DTO and back; the
 * other asks the snapshot for the schedule that follows it. The builders are internal so
 * ScheduleHelperTests can reuse them.
 */
using System;
using System.Linq;
using fentaVel.Common.Exceptions;
using fentaVel.Common.ModelDtoMapper.Scheduling;
using fentaVel.Common.Models.Datasinks.FileSystem;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.ExportSettings.VariableData;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces;
using fentaVel.Common.Models.Scheduling;
using fentaVel.Common.Models.Scheduling.Interfaces;
using Xunit;

namespace fentaVel.Tests.fentaVelCommon
{
	public sealed class ScheduleModelDtoMapperTests
	{
		// Friday, 14 March 2025, 22:00
		internal static readonly DateTime RunTime = new DateTime(2025, 3, 14, 22, 0, 0);

		/// <summary>
		/// One package holding the BKPF table with the single field BELNR, under a new random
		/// connection id.
		/// </summary>
		internal static IDownloadRequest DownloadRequest()
		{
			var table = DownloadRequestFactory.Table(Guid.NewGuid());
			table.Name = table.Alias = "BKPF";
			var field = DownloadRequestFactory.Field();
			field.FieldName = "BELNR";
			table.Add(new[] { field });
			var package = DownloadRequestFactory.Package(Guid.NewGuid());
			package.Name = "Documents";
			package.Description = "Accounting documents";
			package.Add(table);
			var downloadRequest = DownloadRequestFactory.DownloadRequest();
			downloadRequest.ConnectionId = Guid.NewGuid();
			downloadRequest.Add(package);
			return downloadRequest;
		}

		// every workday at 22:00 into CSV files
		internal static ISchedule Schedule()
		{
			// No termination date is set here, so the following schedule is bounded only by the
			// workday rule until a test sets one.
			var workdays = RecurrenceFactory.RecurrenceTypeDaily(Guid.NewGuid());
			workdays.Settings = RecurrenceFactory.RecurrenceDailyWorkdaysSettings(Guid.NewGuid());
			var recurrence = RecurrenceFactory.Recurrence(Guid.NewGuid());
			recurrence.RecurrenceType = workdays;
			recurrence.RunTime = RunTime;
			var csv = ExportSettingsFactory.CsvExportSettings(Guid.NewGuid());
			var exportDirectory = DownloadDirectoryFactory.DownloadDirectory(Guid.NewGuid());
			exportDirectory.Directory = "/var/export";
			exportDirectory.Description = "Exports";
			// The export settings hold the folder's snapshot, not the mutable folder.
			csv.DestinationFolder = exportDirectory.ToImmutable();

			var schedule = SchedulingFactory.Schedule(Guid.NewGuid());
			schedule.OwnerId = Guid.NewGuid();
			schedule.Name = "Nightly documents";
			schedule.Slots = 3;
			schedule.TargetFormatExportSettings = csv;
			schedule.Recurrence = recurrence;
			schedule.Add(DownloadRequest());
			return schedule;
		}

		[Fact]
		public void Schedule_RoundTripsThroughItsDto()
		{
			var schedule = Schedule().ToImmutable();

			// The DTO is mapped straight to a model whose recurrence type is a snapshot, as
			// checked below.
			var back = ScheduleModelDtoMapper.ToModel(ScheduleModelDtoMapper.ToDto(schedule));

			Assert.Equal(schedule.ObjectId, back.ObjectId);
			Assert.Equal(schedule.ScheduleId, back.ScheduleId);
			Assert.Equal(schedule.OwnerId, back.OwnerId);
			Assert.Equal("Nightly documents", back.Name);
			Assert.Equal(3, back.Slots);
			// The state was never set on the schedule, so Ok is the value the round trip yields on
			// its own.
			Assert.Equal(EScheduleState.Ok, back.ScheduleState.StateType);
			Assert.Equal(RunTime, back.Recurrence.RunTime);
			Assert.IsAssignableFrom<IRecurrenceTypeSnapshot>(back.Recurrence.RecurrenceType);
			Assert.Equal(schedule.TargetFormatExportSettings.ObjectId, back.TargetFormatExportSettings.ObjectId);
			// Single also proves that exactly one download request survives the round trip.
			Assert.Equal(schedule.DownloadRequests.Single().ObjectId, back.DownloadRequests.Single().ObjectId);
		}

		[Fact]
		public void FollowingSchedule_RunsOnTheNextWorkday_UntilTheTerminationDate()
		{
			var schedule = Schedule();

			// from Friday evening to Monday evening
			Assert.Equal(new DateTime(2025, 3, 17, 22, 0, 0), schedule.ToImmutable().GetFollowingSchedule().Recurrence.RunTime);

			// The next run is Monday 17 March, so a termination date of Sunday 16 March leaves no
			// following schedule and null is returned.
			schedule.Recurrence.TerminationDate = new DateTime(2025, 3, 16);
			Assert.Null(schedule.ToImmutable().GetFollowingSchedule());

			schedule.Recurrence = null;
			// A schedule without a recurrence is refused when made a snapshot.
			Assert.Equal(ExceptionErrorCodes.ScheduleRecurrenceMustNotBeNull, Assert.Throws<ExporterException>(() => schedule.ToImmutable()).ErrorCode);
		}
	}
}
