using System;
using fentaVel.Common.Models.QueryConditions;
using fentaVel.Common.Models.QueryConditions.Interfaces;
using fentaVel.Common.Queries;
using fentaVel.Common.Queries.Exceptions.QueryParser;
using fentaVel.Common.Queries.Exceptions.QueryStructureBuilder;
using Xunit;

namespace fentaVel.Tests.fentaVelCommon
{
	public sealed class QueryStructureBuilderErrorTests
	{
		private sealed class ForeignCondition : ICondition
		{
			public ConditionType Type => ConditionType.Condition;
		}

		private static QueryStructureBuilder With(Action<QueryStructureBuilder> steps)
		{
			var builder = new QueryStructureBuilder(true);
			steps(builder);
			return builder;
		}

		[Fact]
		public void InvalidBuilds_ThrowTheQueryExceptions()
		{
			// an operator with no condition before it
			Assert.Throws<QueryStructureBuilderNotCompleteException>(() => With(b => b.Add(ELogicalOperatorType.And)));
			// two conditions with no operator between them
			Assert.Throws<QueryStructureBuilderNotEmptyException>(() => With(b =>
			{
				b.Add("BUKRS", EOperatorType.Equal, "1000");
				b.Add("GJAHR", EOperatorType.Equal, "2020");
			}));
			// a bracket closed right after it was opened
			Assert.Throws<QueryStructureBuilderInvalidSyntaxException>(() => With(b =>
			{
				b.AddKlammerAuf();
				b.AddKlammerZu();
			}));
			// a bracket left open, and a query ending in an operator
			Assert.Throws<QueryStructureBuilderInvalidSyntaxException>(() => With(b =>
			{
				b.AddKlammerAuf();
				b.Add("BUKRS", EOperatorType.Equal, "1000");
			}).GetResult());
			Assert.Throws<QueryStructureBuilderInvalidSyntaxException>(() => With(b =>
			{
				b.Add("BUKRS", EOperatorType.Equal, "1000");
				b.Add(ELogicalOperatorType.Or);
			}).GetResult());
			// a condition added after the result was taken
			var finished = With(b => b.Add("BUKRS", EOperatorType.Equal, "1000"));
			finished.GetResult();
			Assert.Throws<QueryStructureBuilderFinishedException>(() => finished.Add("GJAHR", EOperatorType.Equal, "2020"));

			// the parser refuses a condition type it does not know
			Assert.Throws<QueryParserConditionTypeUnkownException>(() => new QueryParser(new ForeignCondition(), 72).Parse());
			// the converter refuses a value with a quote inside
			Assert.Throws<Exception>(() => QueryConverter.ConvertStringToQuery("BLART IN ('S'A', 'KR')", true));
		}
	}
}
