/*
 * Maps SQL Server login authentication, made of object id, username and password, between snapshot
 * and DTO. The values are copied exactly as held, and ToMutableModel builds the editable model
 * through the factory.
 */
using fentaVel.Common.Dtos.Datasinks.MsSqlManagement;
using fentaVel.Common.Models.Datasinks.MsSqlManagement;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces.Authentification;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.MsSqlManagement
{
	public static class MsSqlServerSqlServerAuthentificationModelDtoMapper
	{
		public static MsSqlServerSqlServerAuthentificationDto ToDto(IMsSqlServerSqlServerAuthentificationSnapshot model)
		{
			return new MsSqlServerSqlServerAuthentificationDto
			{
				ObjectId = model.ObjectId,
				Username = model.Username,
				Password = model.Password
			};
		}

		public static IMsSqlServerSqlServerAuthentification ToMutableModel(MsSqlServerSqlServerAuthentificationDto dto)
		{
			var result = MsSqlManagementFactory.MsSqlServerAuthentification(dto.ObjectId);
			result.Username = dto.Username;
			// The password is assigned as it comes from the DTO, with no transformation in this
			// mapper.
			result.Password = dto.Password;

			return result;
		}
	}
}
