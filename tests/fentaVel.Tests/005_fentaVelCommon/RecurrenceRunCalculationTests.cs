/*
 * Exercises RecurrenceRunCalculationHelper on recurrence snapshots of each type: every case builds
 * settings, puts them in a type, wraps that in a recurrence snapshot and asks for the next and the
 * previous run counted from its run time. The expected dates show that both directions keep the
 * run's time of day and move by whole periods. The third test shows that ToImmutable and the
 * calculation refuse incomplete input with ExporterException error codes.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Helper;
using fentaVel.Common.Models.Recurrence.Interfaces;
using Xunit;
using Xunit.Abstractions;

namespace fentaVel.Tests.fentaVelCommon
{
	public sealed class RecurrenceRunCalculationTests
	{
		// Wednesday, 12 March 2025, 08:30
		private static readonly DateTime RunTime = new DateTime(2025, 3, 12, 8, 30, 0);

		/// <summary>
		/// Receives the lines AssertRuns writes, so a failing case shows the dates that were
		/// calculated.
		/// </summary>
		private readonly ITestOutputHelper _output;

		public RecurrenceRunCalculationTests(ITestOutputHelper output)
		{
			_output = output;
		}

		/// <summary>
		/// Making the snapshot runs its validation, so invalid settings already throw here, which
		/// the third test relies on.
		/// </summary>
		private static IRecurrenceSnapshot Recurrence(IRecurrenceType recurrenceType, DateTime? runTime = null)
		{
			var recurrence = RecurrenceFactory.Recurrence(Guid.NewGuid());
			recurrence.RunTime = runTime ?? RunTime;
			recurrence.RecurrenceType = recurrenceType;
			return recurrence.ToImmutable();
		}

		/// <summary>
		/// Both runs are counted from the snapshot's own run time, and the log line is written
		/// before the asserts so it appears even when one fails.
		/// </summary>
		private void AssertRuns(string name, IRecurrenceSnapshot recurrence, DateTime next, DateTime previous)
		{
			var calculatedNext = RecurrenceRunCalculationHelper.CalculateNextRun(recurrence.RecurrenceType, recurrence.RunTime);
			var calculatedPrevious = RecurrenceRunCalculationHelper.CalculatePreviousRun(recurrence.RecurrenceType, recurrence.RunTime);
			_output.WriteLine($"{name}: run {recurrence.RunTime:ddd yyyy-MM-dd HH:mm} -> next {calculatedNext:ddd yyyy-MM-dd HH:mm}, previous {calculatedPrevious:ddd yyyy-MM-dd HH:mm}");
			Assert.Equal(next, calculatedNext);
			Assert.Equal(previous, calculatedPrevious);
		}

		[Fact]
		public void NextAndPreviousRun_OfDailyWeeklyMonthlyQuarterlyYearlyRecurrence()
		{
			var dailySettings = RecurrenceFactory.RecurrenceDailyRepeatDaysSettings(Guid.NewGuid());
			dailySettings.DayCount = 2;
			var daily = RecurrenceFactory.RecurrenceTypeDaily(Guid.NewGuid());
			daily.Settings = dailySettings;
			// From Wednesday 12 March, two days on gives Friday 14 and two days back Monday 10,
			// both at 08:30.
			AssertRuns("daily, every 2 days", Recurrence(daily), new DateTime(2025, 3, 14, 8, 30, 0), new DateTime(2025, 3, 10, 8, 30, 0));

			// no Tuesday left in this week: the Tuesday of the week after next
			var weeklySettings = RecurrenceFactory.RecurrenceWeeklyRepeatWeeksSettings(Guid.NewGuid());
			weeklySettings.WeekCount = 2;
			weeklySettings.Add(EDayOfWeek.Tuesday);
			var weekly = RecurrenceFactory.RecurrenceTypeWeekly(Guid.NewGuid());
			weekly.Settings = weeklySettings;
			// Tuesday 11 March, the day before the run, is the previous run; the next skips a week
			// and lands 14 days later on 25 March.
			AssertRuns("weekly, Tuesday every 2 weeks", Recurrence(weekly), new DateTime(2025, 3, 25, 8, 30, 0), new DateTime(2025, 3, 11, 8, 30, 0));

			// day 31 falls back to the last day of April and of February
			var monthlySettings = RecurrenceFactory.RecurrenceMonthlyFixDayInMonthSettings(Guid.NewGuid());
			monthlySettings.DayOfMonth = 31;
			var monthly = RecurrenceFactory.RecurrenceTypeMonthly(Guid.NewGuid());
			monthly.Settings = monthlySettings;
			// The next run is in April although 31 March still follows the run, so the search
			// starts in the month after the run.
			AssertRuns("monthly, day 31", Recurrence(monthly), new DateTime(2025, 4, 30, 8, 30, 0), new DateTime(2025, 2, 28, 8, 30, 0));

			// day 45 of the next quarter (from 1 April) and of the previous one (from 1 October)
			var quarterlySettings = RecurrenceFactory.RecurrenceQuarterlyFixDayInQuartalSettings(Guid.NewGuid());
			quarterlySettings.DayInQuartal = 45;
			var quarterly = RecurrenceFactory.RecurrenceTypeQuarterly(Guid.NewGuid());
			quarterly.Settings = quarterlySettings;
			// Day 45 counts the quarter's first day as day 1: 1 April plus 44 days is 15 May, 1
			// October plus 44 days is 14 November.
			AssertRuns("quarterly, day 45", Recurrence(quarterly), new DateTime(2025, 5, 15, 8, 30, 0), new DateTime(2024, 11, 14, 8, 30, 0));

			// 29 February: 28 in 2026, 29 in the leap year 2024
			var yearlySettings = RecurrenceFactory.RecurrenceYearlyFixDayInYearSettings(Guid.NewGuid());
			yearlySettings.MonthOfYear = EMonthOfYear.February;
			yearlySettings.DayInMonth = 29;
			var yearly = RecurrenceFactory.RecurrenceTypeYearly(Guid.NewGuid());
			yearly.Settings = yearlySettings;
			AssertRuns("yearly, 29 February", Recurrence(yearly), new DateTime(2026, 2, 28, 8, 30, 0), new DateTime(2024, 2, 29, 8, 30, 0));

			// first Friday of July, in July of the next and of the previous year
			var firstFridayOfJuly = RecurrenceFactory.RecurrenceYearlyFluentDayInYearSettings(Guid.NewGuid());
			firstFridayOfJuly.MonthOfYear = EMonthOfYear.July;
			firstFridayOfJuly.DayInMonthFluentRepeat = EDayInMonthFluentRepeat.First;
			firstFridayOfJuly.Day = EDayOfWeek.Friday;
			var yearlyFluent = RecurrenceFactory.RecurrenceTypeYearly(Guid.NewGuid());
			yearlyFluent.Settings = firstFridayOfJuly;
			// The run is itself the first Friday of July 2026 at 14:00; next and previous are the
			// first Fridays of 2027 and 2025, 2 and 4 July.
			AssertRuns("yearly, first Friday of July", Recurrence(yearlyFluent, new DateTime(2026, 7, 3, 14, 0, 0)), new DateTime(2027, 7, 2, 14, 0, 0), new DateTime(2025, 7, 4, 14, 0, 0));
		}

		[Fact]
		public void WorkdaysAndFluentDays_SkipTheWeekend_AndFindTheNthWeekday()
		{
			var workdays = RecurrenceFactory.RecurrenceTypeDaily(Guid.NewGuid());
			workdays.Settings = RecurrenceFactory.RecurrenceDailyWorkdaysSettings(Guid.NewGuid());
			var friday = new DateTime(2025, 3, 14, 8, 30, 0);
			var monday = new DateTime(2025, 3, 17, 8, 30, 0);
			// Friday to Monday skips the weekend; going back from Friday is just one day, to
			// Thursday.
			AssertRuns("workdays from Friday", Recurrence(workdays, friday), monday, friday.AddDays(-1));
			// From Monday the previous run skips the weekend back to Friday.
			AssertRuns("workdays from Monday", Recurrence(workdays, monday), monday.AddDays(1), friday);

			// last Friday of the month, and the second Monday of the middle month of a quarter
			var lastFriday = RecurrenceFactory.RecurrenceMonthlyFluentDayInMonth(Guid.NewGuid());
			lastFriday.FluentRepeat = EDayInMonthFluentRepeat.Last;
			lastFriday.Day = EDayOfWeek.Friday;
			var monthly = RecurrenceFactory.RecurrenceTypeMonthly(Guid.NewGuid());
			monthly.Settings = lastFriday;
			// Friday 28 March still follows the run, yet the next run is 25 April, the last Friday
			// of the following month.
			AssertRuns("monthly, last Friday", Recurrence(monthly), new DateTime(2025, 4, 25, 8, 30, 0), new DateTime(2025, 2, 28, 8, 30, 0));

			var secondMonday = RecurrenceFactory.RecurrenceQuarterlyFluentDayInQuartalSettings(Guid.NewGuid());
			secondMonday.FluentMonthInQuartal = EMonthInQuartal.Second;
			secondMonday.DayInMonthFluentRepeat = EDayInMonthFluentRepeat.Second;
			secondMonday.Day = EDayOfWeek.Monday;
			var quarterly = RecurrenceFactory.RecurrenceTypeQuarterly(Guid.NewGuid());
			quarterly.Settings = secondMonday;
			// The middle months of the next and previous quarters are May and November; their
			// Mondays start on 5 May and 4 November, so the second ones are 12 May and 11
			// November.
			AssertRuns("quarterly, second Monday of the second month", Recurrence(quarterly), new DateTime(2025, 5, 12, 8, 30, 0), new DateTime(2024, 11, 11, 8, 30, 0));
		}

		[Fact]
		public void InvalidRecurrences_AreRefusedByTheirValidators()
		{
			var weekly = RecurrenceFactory.RecurrenceTypeWeekly(Guid.NewGuid());
			weekly.Settings = RecurrenceFactory.RecurrenceWeeklyRepeatWeeksSettings(Guid.NewGuid());
			// Weekly settings with no day are accepted by the factory but refused once the
			// recurrence is made a snapshot.
			var noDay = Assert.Throws<ExporterException>(() => Recurrence(weekly));
			Assert.Equal(ExceptionErrorCodes.RecurrenceWeeklyRepeatWeeksSettingsMustHaveAtLeastOneDayOfWeek, noDay.ErrorCode);

			var yearlySettings = RecurrenceFactory.RecurrenceYearlyFixDayInYearSettings(Guid.NewGuid());
			yearlySettings.MonthOfYear = EMonthOfYear.February;
			yearlySettings.DayInMonth = 30;
			// The settings are validated on their own ToImmutable, before any recurrence uses
			// them.
			Assert.Equal(ExceptionErrorCodes.RecurrenceYearlyFixDayInYearDayInMonthMustBeSmaller30,
				Assert.Throws<ExporterException>(() => yearlySettings.ToImmutable()).ErrorCode);

			var daily = RecurrenceFactory.RecurrenceTypeDaily(Guid.NewGuid());
			Assert.Equal(ExceptionErrorCodes.RecurrenceTypeDailySettingsMustNotBeNull, Assert.Throws<ExporterException>(() => Recurrence(daily)).ErrorCode);
			// Settings are given now so the later failures come from the recurrence's dates, not
			// from its type.
			daily.Settings = RecurrenceFactory.RecurrenceDailyWorkdaysSettings(Guid.NewGuid());

			var recurrence = RecurrenceFactory.Recurrence(Guid.NewGuid());
			recurrence.RecurrenceType = daily;
			// With no run time set, the snapshot is refused before any date ordering is checked.
			Assert.Equal(ExceptionErrorCodes.RecurrenceRuntimeAndTermindationDateMustNotBeNull, Assert.Throws<ExporterException>(() => recurrence.ToImmutable()).ErrorCode);
			recurrence.RunTime = RunTime;
			recurrence.TerminationDate = RunTime.AddDays(-1);
			Assert.Equal(ExceptionErrorCodes.RecurrenceTerminationDateMustNotBeSmallerThanRuntime, Assert.Throws<ExporterException>(() => recurrence.ToImmutable()).ErrorCode);

			// A null run time passed to CalculateNextRun fails with its own error code.
			Assert.Equal(ExceptionErrorCodes.RecurrenceRunCalculationRunTimeMustNotBeNull,
				Assert.Throws<ExporterException>(() => RecurrenceRunCalculationHelper.CalculateNextRun(daily.ToImmutable(), null)).ErrorCode);
		}
	}
}
