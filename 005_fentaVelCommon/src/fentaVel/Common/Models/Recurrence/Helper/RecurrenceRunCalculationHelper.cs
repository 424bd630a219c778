/*
 * Computes the next or the previous run time of a recurrence from a given run time. There are two
 * public entry pairs. One takes a recurrence type snapshot and forwards its Settings. The other
 * takes a settings snapshot, validates the run time, casts by RecurrenceType to a per-type
 * settings interface, then casts again by SettingsType to reach a leaf calculation. Each leaf
 * validates again and derives its result from runTime, using DateTime arithmetic or date extension
 * methods such as NextMonth, NextQuartalStart and NextDayInListForWeek. The class holds no state,
 * and every method is static and works only on its arguments.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Extensions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using System;

namespace fentaVel.Common.Models.Recurrence.Helper
{
	public static class RecurrenceRunCalculationHelper
	{
		/// <summary>
		/// Guards the entry points and every leaf. A missing runTime raises an ExporterException
		/// with one error code, and a runTime equal to default(DateTime), midnight of 1 January of
		/// year 1, raises one with another code. Both carry the ObjectId of the snapshot being
		/// calculated.
		/// </summary>
		private static void Validate(Guid objectId, DateTime? runTime)
		{
			if (!runTime.HasValue)
				throw new ExporterException(true, ExceptionErrorCodes.RecurrenceRunCalculationRunTimeMustNotBeNull, objectId);
			// The nullable is compared with the non-nullable default through lifted equality.
			// Because the null check above has already thrown, this line only ever sees a value.
			if (runTime == default(DateTime))
				throw new ExporterException(true, ExceptionErrorCodes.RecurrenceRunCalculationRunTimeMustNotBeDefault, objectId);
		}

		/// <summary>
		/// Entry point for a whole recurrence type snapshot. RecurrenceType decides which typed
		/// interface the snapshot is cast to. An object that does not implement that interface
		/// fails with an InvalidCastException, and any RecurrenceType outside the six handled
		/// values throws InvalidOperationException.
		/// </summary>
		public static DateTime CalculateNextRun(IRecurrenceTypeSnapshot snapshot, DateTime? runTime)
		{
			// Validation runs before the switch, so a null or default runTime is reported even
			// when the recurrence type is unknown.
			Validate(snapshot.ObjectId, runTime);
			switch (snapshot.RecurrenceType)
			{
				case ERecurrenceType.Daily:
					return CalculateNextRun((IRecurrenceTypeDailySnapshot)snapshot, runTime);

				case ERecurrenceType.Monthly:
					return CalculateNextRun((IRecurrenceTypeMonthlySnapshot)snapshot, runTime);

				case ERecurrenceType.None:
					return CalculateNextRun((IRecurrenceTypeNoneSnapshot)snapshot, runTime);

				case ERecurrenceType.Quarterly:
					return CalculateNextRun((IRecurrenceTypeQuarterlySnapshot)snapshot, runTime);

				case ERecurrenceType.Weekly:
					return CalculateNextRun((IRecurrenceTypeWeeklySnapshot)snapshot, runTime);

				case ERecurrenceType.Yearly:
					return CalculateNextRun((IRecurrenceTypeYearlySnapshot)snapshot, runTime);

				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// This and the five overloads after it only pass Settings on. The actual rule lives in
		/// whichever CalculateNextRun overload the declared type of Settings selects.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceTypeDailySnapshot snapshot, DateTime? runTime)
		{
			return CalculateNextRun(snapshot.Settings, runTime);
		}

		private static DateTime CalculateNextRun(IRecurrenceTypeMonthlySnapshot snapshot, DateTime? runTime)
		{
			return CalculateNextRun(snapshot.Settings, runTime);
		}

		private static DateTime CalculateNextRun(IRecurrenceTypeNoneSnapshot snapshot, DateTime? runTime)
		{
			return CalculateNextRun(snapshot.Settings, runTime);
		}

		private static DateTime CalculateNextRun(IRecurrenceTypeQuarterlySnapshot snapshot, DateTime? runTime)
		{
			return CalculateNextRun(snapshot.Settings, runTime);
		}

		private static DateTime CalculateNextRun(IRecurrenceTypeWeeklySnapshot snapshot, DateTime? runTime)
		{
			return CalculateNextRun(snapshot.Settings, runTime);
		}

		private static DateTime CalculateNextRun(IRecurrenceTypeYearlySnapshot snapshot, DateTime? runTime)
		{
			return CalculateNextRun(snapshot.Settings, runTime);
		}

		/// <summary>
		/// Previous-run counterpart of the entry point above, with the same validation, the same
		/// dispatch on RecurrenceType and the same failure cases.
		/// </summary>
		public static DateTime CalculatePreviousRun(IRecurrenceTypeSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			switch (snapshot.RecurrenceType)
			{
				case ERecurrenceType.Daily:
					return CalculatePreviousRun((IRecurrenceTypeDailySnapshot)snapshot, runTime);

				case ERecurrenceType.Monthly:
					return CalculatePreviousRun((IRecurrenceTypeMonthlySnapshot)snapshot, runTime);

				case ERecurrenceType.None:
					return CalculatePreviousRun((IRecurrenceTypeNoneSnapshot)snapshot, runTime);

				case ERecurrenceType.Quarterly:
					return CalculatePreviousRun((IRecurrenceTypeQuarterlySnapshot)snapshot, runTime);

				case ERecurrenceType.Weekly:
					return CalculatePreviousRun((IRecurrenceTypeWeeklySnapshot)snapshot, runTime);

				case ERecurrenceType.Yearly:
					return CalculatePreviousRun((IRecurrenceTypeYearlySnapshot)snapshot, runTime);

				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// These six overloads mirror the next-run forwarding overloads and hand Settings to the
		/// matching CalculatePreviousRun overload.
		/// </summary>
		private static DateTime CalculatePreviousRun(IRecurrenceTypeDailySnapshot snapshot, DateTime? runTime)
		{
			return CalculatePreviousRun(snapshot.Settings, runTime);
		}

		private static DateTime CalculatePreviousRun(IRecurrenceTypeMonthlySnapshot snapshot, DateTime? runTime)
		{
			return CalculatePreviousRun(snapshot.Settings, runTime);
		}

		private static DateTime CalculatePreviousRun(IRecurrenceTypeNoneSnapshot snapshot, DateTime? runTime)
		{
			return CalculatePreviousRun(snapshot.Settings, runTime);
		}

		private static DateTime CalculatePreviousRun(IRecurrenceTypeQuarterlySnapshot snapshot, DateTime? runTime)
		{
			return CalculatePreviousRun(snapshot.Settings, runTime);
		}

		private static DateTime CalculatePreviousRun(IRecurrenceTypeWeeklySnapshot snapshot, DateTime? runTime)
		{
			return CalculatePreviousRun(snapshot.Settings, runTime);
		}

		private static DateTime CalculatePreviousRun(IRecurrenceTypeYearlySnapshot snapshot, DateTime? runTime)
		{
			return CalculatePreviousRun(snapshot.Settings, runTime);
		}

		#region TypeSettings

		/// <summary>
		/// Entry point for a settings snapshot. After validation it casts by RecurrenceType to the
		/// per-type settings interface. The per-type overload then switches on SettingsType to pick
		/// the concrete settings interface, so two levels of dispatch happen before any date is
		/// computed.
		/// </summary>
		public static DateTime CalculateNextRun(IRecurrenceSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			switch (snapshot.RecurrenceType)
			{
				case ERecurrenceType.Daily:
					return CalculateNextRun((IRecurrenceDailySettingsSnapshot)snapshot, runTime);

				case ERecurrenceType.Monthly:
					return CalculateNextRun((IRecurrenceMonthlySettingsSnapshot)snapshot, runTime);

				case ERecurrenceType.None:
					return CalculateNextRun((IRecurrenceNoneSettingsSnapshot)snapshot, runTime);

				case ERecurrenceType.Quarterly:
					return CalculateNextRun((IRecurrenceQuarterlySettingsSnapshot)snapshot, runTime);

				case ERecurrenceType.Weekly:
					return CalculateNextRun((IRecurrenceWeeklySettingsSnapshot)snapshot, runTime);

				case ERecurrenceType.Yearly:
					return CalculateNextRun((IRecurrenceYearlySettingsSnapshot)snapshot, runTime);

				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Workdays steps over weekends, and RepeatDays adds a fixed number of days. This switch
		/// has no default, so any other SettingsType leaves it and reaches the throw below.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceDailySettingsSnapshot snapshot, DateTime? runTime)
		{
			switch (snapshot.SettingsType)
			{
				case ERecurrenceDailySettings.Workdays:
					return CalculateNextRun((IRecurrenceDailyWorkdaysSettingsSnapshot)snapshot, runTime);

				case ERecurrenceDailySettings.RepeatDays:
					return CalculateNextRun((IRecurrenceDailyRepeatDaysSettingsSnapshot)snapshot, runTime);
			}
			throw new InvalidOperationException();
		}

		/// <summary>
		/// FixDayInMonth and FluentDayInMonth step through months the same way and differ only in
		/// how the day inside the target month is set. Any other value throws.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceMonthlySettingsSnapshot snapshot, DateTime? runTime)
		{
			switch (snapshot.SettingsType)
			{
				case ERecurrenceMonthlySettings.FixDayInMonth:
					return CalculateNextRun((IRecurrenceMonthlyFixDayInMonthSettingsSnapshot)snapshot, runTime);

				case ERecurrenceMonthlySettings.FluentDayInMonth:
					return CalculateNextRun((IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot)snapshot, runTime);

				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// AtOnce and Deferred differ only in whether the time of day of runTime is kept.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceNoneSettingsSnapshot snapshot, DateTime? runTime)
		{
			switch (snapshot.SettingsType)
			{
				case ERecurrenceNoneSettings.AtOnce:
					return CalculateNextRun((IRecurrenceNoneAtOnceSettingsSnapshot)snapshot, runTime);

				case ERecurrenceNoneSettings.Deferred:
					return CalculateNextRun((IRecurrenceNoneDeferredSettingsSnapshot)snapshot, runTime);

				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// FixDayInQuartal adds a day offset after the quartal step, while FluentDayInQuartal
		/// places the day by month in quartal, repeat and day settings.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceQuarterlySettingsSnapshot snapshot, DateTime? runTime)
		{
			switch (snapshot.SettingsType)
			{
				case ERecurrenceQuarterlySettings.FixDayInQuartal:
					return CalculateNextRun((IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot)snapshot, runTime);

				case ERecurrenceQuarterlySettings.FluentDayInQuartal:
					return CalculateNextRun((IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot)snapshot, runTime);

				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// RepeatWeeks is the only weekly variant handled, and any other SettingsType throws.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceWeeklySettingsSnapshot snapshot, DateTime? runTime)
		{
			switch (snapshot.SettingsType)
			{
				case ERecurrenceWeeklySettings.RepeatWeeks:
					return CalculateNextRun((IRecurrenceWeeklyRepeatWeeksSettingsSnapshot)snapshot, runTime);

				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// FixDayInYear sets a plain month and day, while FluentDayInYear sets a month and then a
		/// fluent day inside it.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceYearlySettingsSnapshot snapshot, DateTime? runTime)
		{
			switch (snapshot.SettingsType)
			{
				case ERecurrenceYearlySettings.FixDayInYear:
					return CalculateNextRun((IRecurrenceYearlyFixDayInYearSettingsSnapshot)snapshot, runTime);

				case ERecurrenceYearlySettings.FluentDayInYear:
					return CalculateNextRun((IRecurrenceYearlyFluentDayInYearSettingsSnapshot)snapshot, runTime);

				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Previous-run counterpart of the settings entry point. The dispatch tree below mirrors
		/// the next-run tree case for case, so a new settings variant needs a branch in both trees.
		/// </summary>
		public static DateTime CalculatePreviousRun(IRecurrenceSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			switch (snapshot.RecurrenceType)
			{
				case ERecurrenceType.Daily:
					return CalculatePreviousRun((IRecurrenceDailySettingsSnapshot)snapshot, runTime);

				case ERecurrenceType.Monthly:
					return CalculatePreviousRun((IRecurrenceMonthlySettingsSnapshot)snapshot, runTime);

				case ERecurrenceType.None:
					return CalculatePreviousRun((IRecurrenceNoneSettingsSnapshot)snapshot, runTime);

				case ERecurrenceType.Quarterly:
					return CalculatePreviousRun((IRecurrenceQuarterlySettingsSnapshot)snapshot, runTime);

				case ERecurrenceType.Weekly:
					return CalculatePreviousRun((IRecurrenceWeeklySettingsSnapshot)snapshot, runTime);

				case ERecurrenceType.Yearly:
					return CalculatePreviousRun((IRecurrenceYearlySettingsSnapshot)snapshot, runTime);

				default:
					throw new InvalidOperationException();
			}
		}

		private static DateTime CalculatePreviousRun(IRecurrenceDailySettingsSnapshot snapshot, DateTime? runTime)
		{
			switch (snapshot.SettingsType)
			{
				case ERecurrenceDailySettings.Workdays:
					return CalculatePreviousRun((IRecurrenceDailyWorkdaysSettingsSnapshot)snapshot, runTime);

				case ERecurrenceDailySettings.RepeatDays:
					return CalculatePreviousRun((IRecurrenceDailyRepeatDaysSettingsSnapshot)snapshot, runTime);
			}
			// Reached for any SettingsType not listed above, because this switch has no default.
			throw new InvalidOperationException();
		}

		private static DateTime CalculatePreviousRun(IRecurrenceMonthlySettingsSnapshot snapshot, DateTime? runTime)
		{
			switch (snapshot.SettingsType)
			{
				case ERecurrenceMonthlySettings.FixDayInMonth:
					return CalculatePreviousRun((IRecurrenceMonthlyFixDayInMonthSettingsSnapshot)snapshot, runTime);

				case ERecurrenceMonthlySettings.FluentDayInMonth:
					return CalculatePreviousRun((IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot)snapshot, runTime);

				default:
					throw new InvalidOperationException();
			}
		}

		private static DateTime CalculatePreviousRun(IRecurrenceNoneSettingsSnapshot snapshot, DateTime? runTime)
		{
			switch (snapshot.SettingsType)
			{
				case ERecurrenceNoneSettings.AtOnce:
					return CalculatePreviousRun((IRecurrenceNoneAtOnceSettingsSnapshot)snapshot, runTime);

				case ERecurrenceNoneSettings.Deferred:
					return CalculatePreviousRun((IRecurrenceNoneDeferredSettingsSnapshot)snapshot, runTime);

				default:
					throw new InvalidOperationException();
			}
		}

		private static DateTime CalculatePreviousRun(IRecurrenceQuarterlySettingsSnapshot snapshot, DateTime? runTime)
		{
			switch (snapshot.SettingsType)
			{
				case ERecurrenceQuarterlySettings.FixDayInQuartal:
					return CalculatePreviousRun((IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot)snapshot, runTime);

				case ERecurrenceQuarterlySettings.FluentDayInQuartal:
					return CalculatePreviousRun((IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot)snapshot, runTime);

				default:
					throw new InvalidOperationException();
			}
		}

		private static DateTime CalculatePreviousRun(IRecurrenceWeeklySettingsSnapshot snapshot, DateTime? runTime)
		{
			switch (snapshot.SettingsType)
			{
				case ERecurrenceWeeklySettings.RepeatWeeks:
					return CalculatePreviousRun((IRecurrenceWeeklyRepeatWeeksSettingsSnapshot)snapshot, runTime);

				default:
					throw new InvalidOperationException();
			}
		}

		private static DateTime CalculatePreviousRun(IRecurrenceYearlySettingsSnapshot snapshot, DateTime? runTime)
		{
			switch (snapshot.SettingsType)
			{
				case ERecurrenceYearlySettings.FixDayInYear:
					return CalculatePreviousRun((IRecurrenceYearlyFixDayInYearSettingsSnapshot)snapshot, runTime);

				case ERecurrenceYearlySettings.FluentDayInYear:
					return CalculatePreviousRun((IRecurrenceYearlyFluentDayInYearSettingsSnapshot)snapshot, runTime);

				default:
					throw new InvalidOperationException();
			}
		}

		#region Daily

		/// <summary>
		/// Adds DayCount whole days and keeps the time of day. With DayCount 3, a run on a Monday
		/// at 08:00 gives Thursday at 08:00, and a DayCount of 0 returns runTime itself. A result
		/// beyond DateTime.MaxValue makes AddDays throw ArgumentOutOfRangeException.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceDailyRepeatDaysSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			return runTime.Value.AddDays(snapshot.DayCount);
		}

		/// <summary>
		/// Subtracts DayCount days, the exact inverse of the next-run step. A Thursday at 08:00
		/// with DayCount 3 gives the Monday before at 08:00, and a result before DateTime.MinValue
		/// makes AddDays throw.
		/// </summary>
		private static DateTime CalculatePreviousRun(IRecurrenceDailyRepeatDaysSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			return runTime.Value.AddDays(snapshot.DayCount * -1);
		}

		/// <summary>
		/// Moves to the following weekday while keeping the time of day. Checked day by day, every
		/// input gives a result from Monday to Friday.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceDailyWorkdaysSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			switch (runTime.Value.DayOfWeek)
			{
				// Sunday through Thursday each move one day ahead, landing on Monday through
				// Friday respectively.
				case DayOfWeek.Sunday:                                      // sunday
				case DayOfWeek.Monday:                                      // monday
				case DayOfWeek.Tuesday:                                     // tuesday
				case DayOfWeek.Wednesday:                                   // wednesday
				case DayOfWeek.Thursday:                                    // thursday
					return runTime.Value.AddDays(1);

				// Friday skips Saturday and Sunday, so Friday plus 3 days is the next Monday.
				case DayOfWeek.Friday:                                      // friday
					return runTime.Value.AddDays(3);

				// Saturday plus 2 days is also Monday, whereas Sunday, in the group above, needs
				// only 1.
				case DayOfWeek.Saturday:                                    // saturday
					return runTime.Value.AddDays(2);

				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Moves to the preceding weekday. As with the next-run rule, every input gives a result
		/// from Monday to Friday, with the time of day kept.
		/// </summary>
		private static DateTime CalculatePreviousRun(IRecurrenceDailyWorkdaysSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			switch (runTime.Value.DayOfWeek)
			{
				// Tuesday through Saturday each step back one day, to Monday through Friday
				// respectively.
				case DayOfWeek.Tuesday:                                     // tuesday
				case DayOfWeek.Wednesday:                                   // wednesday
				case DayOfWeek.Thursday:                                    // thursday
				case DayOfWeek.Friday:                                      // friday
				case DayOfWeek.Saturday:                                    // saturday
					return runTime.Value.AddDays(-1);

				// Sunday minus 2 days is the Friday before.
				case DayOfWeek.Sunday:                                      // sunday
					return runTime.Value.AddDays(-2);

				// Monday minus 3 days skips the weekend back to Friday.
				case DayOfWeek.Monday:                                      // monday
					return runTime.Value.AddDays(-3);

				default:
					throw new InvalidOperationException();
			}
		}

		#endregion Daily

		#region Monthly

		/// <summary>
		/// Three steps in fixed order: NextMonth, then MonthCount - 1 further months, then the day
		/// set to DayOfMonth. The day is set only after the month has been chosen.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceMonthlyFixDayInMonthSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			var result = runTime.Value.NextMonth();
			// MonthCount 1 adds zero months, so the month reached by NextMonth is used. MonthCount
			// 3 adds two more months on top of it.
			result = result.AddMonths(snapshot.MonthCount - 1);
			result = result.SetDayOfMonth(snapshot.DayOfMonth);

			return result;
		}

		/// <summary>
		/// Mirror of the fixed-day next run. It calls PreviousMonth, then goes MonthCount - 1
		/// months further back (MonthCount 3 goes back two more), then sets DayOfMonth.
		/// </summary>
		private static DateTime CalculatePreviousRun(IRecurrenceMonthlyFixDayInMonthSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			var result = runTime.Value.PreviousMonth();
			result = result.AddMonths((snapshot.MonthCount - 1) * -1);
			result = result.SetDayOfMonth(snapshot.DayOfMonth);
			return result;
		}

		/// <summary>
		/// Steps through months exactly as the fixed-day rule does, but the two-argument
		/// SetDayOfMonth chooses the day from FluentRepeat and Day rather than from a plain day
		/// number.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			var result = runTime.Value.NextMonth();
			result = result.AddMonths(snapshot.MonthCount - 1);
			result = result.SetDayOfMonth(snapshot.FluentRepeat, snapshot.Day);

			return result;
		}

		/// <summary>
		/// Previous-run mirror of the fluent monthly rule. It goes back by PreviousMonth and then
		/// MonthCount - 1 more months, then places the day from FluentRepeat and Day.
		/// </summary>
		private static DateTime CalculatePreviousRun(IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			var result = runTime.Value.PreviousMonth();
			result = result.AddMonths((snapshot.MonthCount - 1) * -1);
			result = result.SetDayOfMonth(snapshot.FluentRepeat, snapshot.Day);

			return result;
		}

		#endregion Monthly

		#region None

		/// <summary>
		/// Returns the date part of runTime with the time set to midnight, so 14:30 on a day
		/// becomes 00:00 on that same day. The previous-run variant below gives the same result.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceNoneAtOnceSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			return runTime.Value.Date;
		}

		private static DateTime CalculatePreviousRun(IRecurrenceNoneAtOnceSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			return runTime.Value.Date;
		}

		/// <summary>
		/// Returns runTime unchanged, time of day included, and the previous-run variant below does
		/// the same.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceNoneDeferredSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			return runTime.Value;
		}

		private static DateTime CalculatePreviousRun(IRecurrenceNoneDeferredSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			return runTime.Value;
		}

		#endregion None

		#region Quarterly

		/// <summary>
		/// Starts from NextQuartalStart, adds 3 * (QuartalCount - 1) months, then adds DayInQuartal
		/// - 1 days. QuartalCount 2 with DayInQuartal 10 gives three months after that start plus
		/// nine days. QuartalCount 1 with DayInQuartal 1 returns the NextQuartalStart result
		/// itself.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			var result = runTime.Value.NextQuartalStart();
			result = result.AddMonths(3 * (snapshot.QuartalCount - 1));
			result = result.AddDays(snapshot.DayInQuartal - 1);
			return result;
		}

		/// <summary>
		/// Mirror of the fixed quartal rule. It calls PreviousQuartalStart and goes 3 *
		/// (QuartalCount - 1) months back, so QuartalCount 2 means three months back. The day
		/// offset, however, still counts forward by DayInQuartal - 1 days from the date the month
		/// step reached.
		/// </summary>
		private static DateTime CalculatePreviousRun(IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			var result = runTime.Value.PreviousQuartalStart();
			result = result.AddMonths(-3 * (snapshot.QuartalCount - 1));
			result = result.AddDays(snapshot.DayInQuartal - 1);
			return result;
		}

		/// <summary>
		/// Uses the same quartal stepping as the fixed rule. SetDayOfMonthInQuartal then places the
		/// day from FluentMonthInQuartal, DayInMonthFluentRepeat and Day.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			var result = runTime.Value.NextQuartalStart();
			result = result.AddMonths(3 * (snapshot.QuartalCount - 1));
			result = result.SetDayOfMonthInQuartal(snapshot.FluentMonthInQuartal, snapshot.DayInMonthFluentRepeat, snapshot.Day);

			return result;
		}

		/// <summary>
		/// Goes back by PreviousQuartalStart and 3 * (QuartalCount - 1) months, then places the day
		/// from the same three fluent settings as the next-run rule.
		/// </summary>
		private static DateTime CalculatePreviousRun(IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			var result = runTime.Value.PreviousQuartalStart();
			result = result.AddMonths(-3 * (snapshot.QuartalCount - 1));
			result = result.SetDayOfMonthInQuartal(snapshot.FluentMonthInQuartal, snapshot.DayInMonthFluentRepeat, snapshot.Day);

			return result;
		}

		#endregion Quarterly

		#region Weekly

		/// <summary>
		/// First looks for a listed day later in the current week with NextDayInListForWeek and
		/// returns it if one is found. Otherwise it jumps to a following week and picks a listed
		/// day there.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceWeeklyRepeatWeeksSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			var result = runTime.Value.NextDayInListForWeek(snapshot.Days);
			if (result.HasValue)
				return result.Value;

			// NextMonday plus 7 * (WeekCount - 1) days. WeekCount 1 lands on that Monday itself,
			// and WeekCount 2 lands seven days later.
			result = runTime.Value.NextMonday().AddDays(7 * (snapshot.WeekCount - 1));
			// When Monday is listed, the Monday just reached is the answer and no further search
			// is needed.
			if (snapshot.Days.Contains(EDayOfWeek.Monday))
				return result.Value;

			// The search starts from the Monday already reached. If it finds nothing,
			// InvalidOperationException is thrown.
			result = result.Value.NextDayInListForWeek(snapshot.Days);
			if (!result.HasValue)
				throw new InvalidOperationException();

			return result.Value;
		}

		/// <summary>
		/// Mirror of the weekly next run, walking backwards. It first tries an earlier listed day
		/// in the current week with PreviousDayInListForWeek.
		/// </summary>
		private static DateTime CalculatePreviousRun(IRecurrenceWeeklyRepeatWeeksSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			var result = runTime.Value.PreviousDayInListForWeek(snapshot.Days);
			if (result.HasValue)
				return result.Value;

			// LastSunday minus 7 * (WeekCount - 1) days. WeekCount 1 stays on that Sunday, and
			// WeekCount 3 goes fourteen days further back.
			result = runTime.Value.LastSunday().AddDays(-7 * (snapshot.WeekCount - 1));
			if (snapshot.Days.Contains(EDayOfWeek.Sunday))
				return result.Value;

			// Searches backwards from the Sunday reached, and an empty result throws just as in
			// the next-run rule.
			result = result.Value.PreviousDayInListForWeek(snapshot.Days);

			if (!result.HasValue)
				throw new InvalidOperationException();

			return result.Value;
		}

		#endregion Weekly

		#region Yearly

		/// <summary>
		/// Three steps in order: NextYear, then YearCount - 1 more years, then the month and day
		/// set to MonthOfYear and DayInMonth. YearCount 1 adds no years, and YearCount 4 adds three
		/// after NextYear.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceYearlyFixDayInYearSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			var result = runTime.Value.NextYear();
			result = result.AddYears(snapshot.YearCount - 1);
			result = result.SetMonthAndDayOfMonth(snapshot.MonthOfYear, snapshot.DayInMonth);

			return result;
		}

		/// <summary>
		/// Mirror of the fixed yearly rule. It calls PreviousYear and goes YearCount - 1 more years
		/// back, so YearCount 4 means three more, then sets MonthOfYear and DayInMonth.
		/// </summary>
		private static DateTime CalculatePreviousRun(IRecurrenceYearlyFixDayInYearSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			var result = runTime.Value.PreviousYear();
			result = result.AddYears((snapshot.YearCount - 1) * -1);
			result = result.SetMonthAndDayOfMonth(snapshot.MonthOfYear, snapshot.DayInMonth);

			return result;
		}

		/// <summary>
		/// Year stepping is the same as in the fixed yearly rule, but the day comes from
		/// DayInMonthFluentRepeat and Day rather than from a plain day number.
		/// </summary>
		private static DateTime CalculateNextRun(IRecurrenceYearlyFluentDayInYearSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			var result = runTime.Value.NextYear();
			result = result.AddYears(snapshot.YearCount - 1);
			// Fixes the month first with day 1, so the two-argument SetDayOfMonth then works from
			// the first day of MonthOfYear in the target year, as the monthly fluent rule works
			// inside its target month.
			result = result.SetMonthAndDayOfMonth(snapshot.MonthOfYear, 1);
			result = result.SetDayOfMonth(snapshot.DayInMonthFluentRepeat, snapshot.Day);

			return result;
		}

		/// <summary>
		/// Previous-run mirror of the fluent yearly rule. It goes back by PreviousYear and
		/// YearCount - 1 more years, moves to day 1 of MonthOfYear, then places the fluent day.
		/// </summary>
		private static DateTime CalculatePreviousRun(IRecurrenceYearlyFluentDayInYearSettingsSnapshot snapshot, DateTime? runTime)
		{
			Validate(snapshot.ObjectId, runTime);
			if (!runTime.HasValue)
				throw new ArgumentException();

			var result = runTime.Value.PreviousYear();
			result = result.AddYears((snapshot.YearCount - 1) * -1);
			result = result.SetMonthAndDayOfMonth(snapshot.MonthOfYear, 1);
			result = result.SetDayOfMonth(snapshot.DayInMonthFluentRepeat, snapshot.Day);

			return result;
		}

		#endregion Yearly

		#endregion TypeSettings
	}
}
