/*
 * Round-trips a weekly recurrence snapshot through RecurrenceModelDtoMapper: snapshot to DTO, DTO
 * to a mutable model, and that model to a new snapshot. The checks cover the recurrence, its type
 * and its settings, so each level must keep its ObjectId and the weekly settings their week count
 * and days.
 */
using System;
using fentaVel.Common.ModelDtoMapper.Recurrence;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using Xunit;

namespace fentaVel.Tests.fentaVelCommon
{
	public sealed class RecurrenceModelDtoMapperTests
	{
		[Fact]
		public void Recurrence_RoundTripsThroughItsDto()
		{
			var settings = RecurrenceFactory.RecurrenceWeeklyRepeatWeeksSettings(Guid.NewGuid());
			settings.WeekCount = 3;
			// Two days are added so the round trip must keep both and their order, Monday before
			// Thursday.
			settings.Add(new[] { EDayOfWeek.Monday, EDayOfWeek.Thursday });
			var weekly = RecurrenceFactory.RecurrenceTypeWeekly(Guid.NewGuid());
			weekly.Settings = settings;
			var recurrence = RecurrenceFactory.Recurrence(Guid.NewGuid());
			recurrence.RecurrenceType = weekly;
			recurrence.RunTime = new DateTime(2025, 3, 12, 8, 30, 0);
			recurrence.TerminationDate = new DateTime(2025, 12, 31);
			var model = recurrence.ToImmutable();

			// The final ToImmutable makes both sides snapshots, so the same snapshot interfaces
			// can be compared.
			var back = RecurrenceModelDtoMapper.ToMutableModel(RecurrenceModelDtoMapper.ToDto(model)).ToImmutable();

			Assert.Equal(model.ObjectId, back.ObjectId);
			Assert.Equal(model.RunTime, back.RunTime);
			Assert.Equal(model.TerminationDate, back.TerminationDate);
			var backType = Assert.IsAssignableFrom<IRecurrenceTypeWeeklySnapshot>(back.RecurrenceType);
			Assert.Equal(weekly.ObjectId, backType.ObjectId);
			var backSettings = Assert.IsAssignableFrom<IRecurrenceWeeklyRepeatWeeksSettingsSnapshot>(backType.Settings);
			Assert.Equal(settings.ObjectId, backSettings.ObjectId);
			Assert.Equal(3, backSettings.WeekCount);
			Assert.Equal(new[] { EDayOfWeek.Monday, EDayOfWeek.Thursday }, backSettings.Days);
		}
	}
}
