/*
 * Builds one bracketed WHERE condition through QueryStructureBuilder, turns it into text with
 * QueryParser and QueryManager at given line limits, and reads WHERE strings back with
 * QueryConverter. Each text check joins the returned lines and compares the result with an
 * expected string, so line breaking is checked apart from content. BuildSample and SampleText must
 * describe the same query; changing one without the other breaks both tests.
 */
using System.Linq;
using fentaVel.Common.Models.QueryConditions;
using fentaVel.Common.Models.QueryConditions.Interfaces;
using fentaVel.Common.Queries;
using Xunit;
using Xunit.Abstractions;

namespace fentaVel.Tests.fentaVelCommon
{
	public sealed class QueryWhereTextTests
	{
		private readonly ITestOutputHelper _output;

		public QueryWhereTextTests(ITestOutputHelper output) => _output = output;

		/// <summary>
		/// The value O'B% is written with its quote doubled, which is how the parser's output
		/// escapes a single quote inside a value.
		/// </summary>
		internal const string SampleText = "BUKRS = '1000' AND ( GJAHR BETWEEN '2019' AND '2020' OR BLART IN ('SA', 'KR') ) AND XBLNR LIKE 'O''B%'";

		/// <summary>
		/// Adds the steps in text order: conditions and operators alternate, and the bracket opened
		/// before GJAHR is closed after BLART, before the last AND.
		/// </summary>
		internal static ICondition BuildSample()
		{
			var builder = new QueryStructureBuilder(true);
			builder.Add("BUKRS", EOperatorType.Equal, "1000");
			builder.Add(ELogicalOperatorType.And);
			builder.AddKlammerAuf();
			builder.Add("GJAHR", "2019", "2020");
			builder.Add(ELogicalOperatorType.Or);
			builder.Add("BLART", new[] { "SA", "KR" });
			builder.AddKlammerZu();
			builder.Add(ELogicalOperatorType.And);
			builder.Add("XBLNR", EOperatorType.Like, "O'B%");
			return builder.GetResult();
		}

		[Fact]
		public void QueryManager_TurnsBuiltQueryIntoLineLimitedWhereText()
		{
			// A dynamic filter plus one more condition comes out with the filter inside brackets
			// and the extra condition joined by AND, as the expected text shows.
			var manager = new QueryManager { DynamicFilter = BuildSample() };
			manager.Add(new Condition("MONAT", EOperatorType.GreaterEqual, "06", true));

			var lines = manager.GetQueryList(72).ToList();
			foreach (var line in lines)
				_output.WriteLine("[" + line + "]");

			Assert.Equal("( " + SampleText + " ) AND MONAT >= '06'", string.Concat(lines));
			Assert.All(lines, l => Assert.True(l.Length <= 72));
			Assert.StartsWith("BLART IN (", lines[1]); // an IN condition starts its own line

			// a small limit wraps between the parts, never inside a value
			var narrow = new QueryParser(BuildSample(), 20).Parse().ToList();
			// At a limit of 20 every line still fits and the joined lines equal the unwrapped
			// text, so wrapping adds or drops no characters.
			Assert.All(narrow, l => Assert.True(l.Length <= 20));
			Assert.Equal(SampleText, string.Concat(narrow));

			// printable form shortens the IN list to its first and last value
			var printable = string.Concat(new QueryParser(BuildSample(), 72).Parse(true));
			_output.WriteLine("printable: " + printable);
			// Parse(true) gives the printable form; even with only two values the ellipsis is
			// written between first and last.
			Assert.Contains("BLART IN ('SA' ... 'KR' )", printable);

			// dynamic filters alone are joined by AND, an expression among them goes in brackets
			var dynamicOnly = new QueryManager();
			dynamicOnly.Add(new ICondition[] { new Condition("MONAT", EOperatorType.Less, "13", true), BuildSample() });
			Assert.Equal("MONAT < '13' AND ( " + SampleText + " )", string.Concat(dynamicOnly.GetQueryList(72)));

			// A manager with neither filter nor conditions yields no lines at all, not an empty
			// one.
			Assert.Empty(new QueryManager().GetQueryList(72));
		}

		[Fact]
		public void QueryConverter_ReadsWhereStringBack()
		{
			// Values may come unquoted, and a CRLF inside the string is read as whitespace.
			var where = "BUKRS = 1000 AND ( GJAHR BETWEEN '2019' AND '2020' OR \r\nBLART IN ('SA', 'KR') ) AND XBLNR LIKE 4711";
			var query = QueryConverter.ConvertStringToQuery(where, true);

			var top = Assert.IsType<Expression>(query);
			var first = Assert.IsType<Condition>(top.ConditionOne);
			Assert.Equal(("BUKRS", EOperatorType.Equal, "1000"), (first.Fieldname, first.Operator, first.Value));
			var rest = Assert.IsType<Expression>(top.ConditionTwo);
			var bracket = Assert.IsType<Expression>(rest.ConditionOne);
			Assert.True(bracket.HasBrackets);
			Assert.Equal(ELogicalOperatorType.Or, bracket.LogicalOperator);
			var between = Assert.IsType<ConditionBetween>(bracket.ConditionOne);
			Assert.Equal(("GJAHR", "2019", "2020"), (between.Fieldname, between.FromValue, between.ToValue));
			Assert.Equal(new[] { "SA", "KR" }, Assert.IsType<ConditionIn>(bracket.ConditionTwo).Values);

			var text = string.Concat(new QueryParser(query, 72).Parse());
			_output.WriteLine("read back: " + text);
			// Read back and printed again, the unquoted 1000 and 4711 come out quoted like the
			// other values.
			Assert.Equal("BUKRS = '1000' AND ( GJAHR BETWEEN '2019' AND '2020' OR BLART IN ('SA', 'KR') ) AND XBLNR LIKE '4711'", text);

			// a bracket around a single IN condition is dropped, the IN condition kept
			var single = QueryConverter.ConvertStringToQuery("BUKRS = 1000 AND ( BLART IN ('SA', 'KR') )", true);
			// The brackets vanish from the output because the read-back query keeps only the IN
			// condition.
			Assert.Equal("BUKRS = '1000' AND BLART IN ('SA', 'KR')", string.Concat(new QueryParser(single, 72).Parse()));
		}
	}
}
