/*
 * Round-trips a version from VersionFactory through VersionModelDtoMapper.ToDto and ToModel,
 * taking its immutable form first, and checks that the object id, version and build come back
 * unchanged.
 */
using System;
using fentaVel.Common.ModelDtoMapper.Version;
using fentaVel.Common.Models.Version;
using Xunit;

namespace fentaVel.Tests.fentaVelCommon
{
	public sealed class VersionModelDtoMapperTests
	{
		[Fact]
		public void Version_RoundTripsThroughItsDto()
		{
			var version = VersionFactory.Version(Guid.NewGuid());
			version.Version = "4.1.9";
			version.Build = "142";

			var back = VersionModelDtoMapper.ToModel(VersionModelDtoMapper.ToDto(version.ToImmutable()));

			Assert.Equal(version.ObjectId, back.ObjectId);
			Assert.Equal("4.1.9", back.Version);
			Assert.Equal("142", back.Build);
		}
	}
}
