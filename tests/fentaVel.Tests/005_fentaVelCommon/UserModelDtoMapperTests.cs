/*
 * Maps an exporter user and a Windows user to DTOs and back as one list, checking that each keeps
 * its kind, id, name and role, and that an exporter user needs a password hash.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.ModelDtoMapper.Usermanagement;
using fentaVel.Common.Models.Usermanagement;
using fentaVel.Common.Models.Usermanagement.Interfaces;
using Xunit;

namespace fentaVel.Tests.fentaVelCommon
{
	public sealed class UserModelDtoMapperTests
	{
		[Fact]
		public void ExporterAndWindowsUsers_RoundTripThroughTheirDtos()
		{
			var exporterUser = UsermanagementFactory.ExporterUser(Guid.NewGuid());
			exporterUser.Username = "jdoe";
			exporterUser.PasswordHash = "5f933566e6a228758725650790720349";
			exporterUser.Role = EUserRole.Administrators;
			var windowsUser = UsermanagementFactory.WindowsUser(Guid.NewGuid());
			windowsUser.Username = @"CORP\asmith";
			windowsUser.Role = EUserRole.Users;

			// Both users pass through in one array, and the result keeps the input order: exporter
			// first, Windows second.
			var users = UserModelDtoMapper.ToModel(UserModelDtoMapper.ToDto(new IUserSnapshot[] { exporterUser.ToImmutable(), windowsUser.ToImmutable() }));

			var exporter = Assert.IsAssignableFrom<IExporterUserSnapshot>(users[0]);
			Assert.Equal(exporterUser.ObjectId, exporter.ObjectId);
			Assert.Equal("jdoe", exporter.Username);
			Assert.Equal(exporterUser.PasswordHash, exporter.PasswordHash);
			// IsAdmin follows from the Administrators role; the Users role below gives false.
			Assert.True(exporter.IsAdmin);
			var windows = Assert.IsAssignableFrom<IWindowsUserSnapshot>(users[1]);
			Assert.Equal(windowsUser.ObjectId, windows.ObjectId);
			Assert.Equal(@"CORP\asmith", windows.Username);
			Assert.Equal(EUserType.Windows, windows.UserType);
			Assert.False(windows.IsAdmin);

			// an exporter user needs a password hash
			exporterUser.PasswordHash = " ";
			// A hash of only whitespace counts as missing.
			Assert.Equal(ExceptionErrorCodes.UsermanagementModelExporterUserPasswordHashNullorWhiteSpace, Assert.Throws<ExporterException>(() => exporterUser.ToImmutable()).ErrorCode);
		}
	}
}
