/*
 * Maps the round-trip sample package to its DTO and back, then checks the result with the sample's
 * own assertion, which covers content equality and the values themselves.
 */
using fentaVel.Common.ModelDtoMapper.Packagemanagement;
using Xunit;

namespace fentaVel.Tests.fentaVelCommon
{
	public sealed class PackageModelDtoMapperTests
	{
		[Fact]
		public void Package_MappedToDtoAndBack_IsEqual()
		{
			var package = PackageRoundTripSample.Build();

			var back = PackageModelDtoMapper.ToModel(PackageModelDtoMapper.ToDto(package));

			PackageRoundTripSample.AssertEqual(package, back);
		}
	}
}
