/*
 * Maps a sample query expression from QueryWhereTextTests to its DTO, checks the DTO tree, sends
 * it through DataContractSerializer and maps it back. The read-back expression must render to the
 * same where text through QueryParser. Its conditions must have value escaping and quoting
 * switched on.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.QueryConditions;
using fentaVel.Common.ModelDtoMapper.QueryConditions;
using fentaVel.Common.Models.QueryConditions;
using fentaVel.Common.Queries;
using Xunit;

namespace fentaVel.Tests.fentaVelCommon
{
	public sealed class QueryConditionModelDtoMapperTests
	{
		[Fact]
		public void ExpressionDto_RoundTripsThroughMapperAndDataContract()
		{
			// The sample is cast to Expression because the mapper takes that type.
			var model = (Expression)QueryWhereTextTests.BuildSample();

			var dto = ExpressionModelDtoMapper.ToDto(model);
			var condition = Assert.IsType<ConditionDto>(dto.ConditionOne);
			Assert.Equal(EOperatorTypeDto.Equal, condition.Operator);
			// ConditionTwo of the root holds a nested expression. Its first part is the bracketed
			// OR group of a between condition and an in condition.
			var bracket = Assert.IsType<ExpressionDto>(((ExpressionDto)dto.ConditionTwo).ConditionOne);
			Assert.True(bracket.HasBrackets);
			Assert.Equal(ELogicalOperatorTypeDto.Or, bracket.LogicalOperator);
			Assert.Equal("2020", Assert.IsType<ConditionBetweenDto>(bracket.ConditionOne).ToValue);
			Assert.Equal(new[] { "SA", "KR" }, Assert.IsType<ConditionInDto>(bracket.ConditionTwo).Values);

			// as WCF sends it
			var serializer = new DataContractSerializer(typeof(ExpressionDto));
			using var stream = new MemoryStream();
			serializer.WriteObject(stream, dto);
			// Rewinds the stream so ReadObject reads from the start of what was written.
			stream.Position = 0;
			var received = (ExpressionDto)serializer.ReadObject(stream);

			var back = ExpressionModelDtoMapper.ToModel(received);
			// QueryParser gets the expression and 72, and the pieces Parse returns are joined into
			// one string for comparison.
			Assert.Equal(QueryWhereTextTests.SampleText, string.Concat(new QueryParser(back, 72).Parse()));
			// The conditions are taken from both ends of the tree. OfType keeps only plain
			// Condition objects, and the check applies to those.
			Assert.True(new[] { back.ConditionOne, ((Expression)back.ConditionTwo).ConditionTwo }
				.OfType<Condition>().All(c => c.EscapeAndQuoteValues));
		}
	}
}
