/*
 * Maps Windows authentication, which carries only an object id, between snapshot and DTO.
 */
using fentaVel.Common.Dtos.Datasinks.MsSqlManagement;
using fentaVel.Common.Models.Datasinks.MsSqlManagement;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces.Authentification;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.MsSqlManagement
{
	public static class MsSqlServerWindowsAuthentificationModelDtoMapper
	{
		public static MsSqlServerWindowsAuthentificationDto ToDto(IMsSqlServerWindowsAuthentificationSnapshot model)
		{
			return new MsSqlServerWindowsAuthentificationDto
			{
				ObjectId = model.ObjectId
			};
		}

		public static IMsSqlServerWindowsAuthentification ToMutableModel(MsSqlServerWindowsAuthentificationDto dto)
		{
			// No further fields exist, so the factory result keyed by the object id is returned
			// directly.
			return MsSqlManagementFactory.WindowsAuthentification(dto.ObjectId);
		}
	}
}
