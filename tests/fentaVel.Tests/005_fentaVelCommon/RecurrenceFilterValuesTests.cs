/*
 * Checks that RecurrenceFilterValuesCalculationHelper.FilterValuesFor returns, as a date pair, the
 * whole period before a run for monthly, quarterly and workday recurrences. Only the recurrence
 * type and its settings feed the calculation; the snapshots are made through the Type helper.
 */
using System;
using fentaVel.Common.Models.Recurrence;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Helper;
using fentaVel.Common.Models.Recurrence.Interfaces;
using Xunit;

namespace fentaVel.Tests.fentaVelCommon
{
	public sealed class RecurrenceFilterValuesTests
	{
		/// <summary>
		/// ToImmutable hands the snapshot back through an out parameter, which this helper turns
		/// into a return value.
		/// </summary>
		private static IRecurrenceTypeSnapshot Type(IRecurrenceType recurrenceType) { recurrenceType.ToImmutable(out IRecurrenceTypeSnapshot snapshot); return snapshot; }

		[Fact]
		public void FilterValuesFor_GivesThePeriodBeforeTheRun()
		{
			// Wednesday, 12 March 2025
			var runTime = new DateTime(2025, 3, 12, 8, 30, 0);

			var monthly = RecurrenceFactory.RecurrenceTypeMonthly(Guid.NewGuid());
			monthly.Settings = RecurrenceFactory.RecurrenceMonthlyFixDayInMonthSettings(Guid.NewGuid());
			var lastMonth = RecurrenceFilterValuesCalculationHelper.FilterValuesFor(Type(monthly), runTime);
			// A run in March gives February: 1 to 28 in the non-leap year 2025, both at midnight.
			Assert.Equal(new DateTime(2025, 2, 1), lastMonth.Item1);
			Assert.Equal(new DateTime(2025, 2, 28), lastMonth.Item2);

			var quarterly = RecurrenceFactory.RecurrenceTypeQuarterly(Guid.NewGuid());
			quarterly.Settings = RecurrenceFactory.RecurrenceQuarterlyFixDayInQuartalSettings(Guid.NewGuid());
			var lastQuarter = RecurrenceFilterValuesCalculationHelper.FilterValuesFor(Type(quarterly), runTime);
			// March lies in the first quarter, so the previous quarter is October to December of
			// 2024.
			Assert.Equal(new DateTime(2024, 10, 1), lastQuarter.Item1);
			Assert.Equal(new DateTime(2024, 12, 31), lastQuarter.Item2);

			// a workday run on Monday covers the weekend from Friday on
			var workdays = RecurrenceFactory.RecurrenceTypeDaily(Guid.NewGuid());
			workdays.Settings = RecurrenceFactory.RecurrenceDailyWorkdaysSettings(Guid.NewGuid());
			var weekend = RecurrenceFilterValuesCalculationHelper.FilterValuesFor(Type(workdays), new DateTime(2025, 3, 17, 6, 0, 0));
			Assert.Equal(new DateTime(2025, 3, 14), weekend.Item1);
			Assert.Equal(new DateTime(2025, 3, 16), weekend.Item2);
		}
	}
}
