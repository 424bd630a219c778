/*
 * Dispatches MS SQL Server authentication conversions to the mapper for the concrete kind. The
 * dispatch runs on the AuthentificationType enum, so the model and DTO hierarchies each map to the
 * Windows or SQL Server variant. An unknown enum value ends in ArgumentOutOfRangeException.
 */
using System;
using fentaVel.Common.Dtos.Datasinks.MsSqlManagement;
using fentaVel.Common.Dtos.Datasinks.MsSqlManagement.Base;
using fentaVel.Common.Models.Datasinks.MsSqlManagement;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces.Authentification;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.MsSqlManagement
{
	public static class MsSqlServerAuthentificationModelDtoMapper
	{
		public static BaseMsSqlServerAuthentificationDto ToDto(IMsSqlServerAuthentificationSnapshot model)
		{
			// The enum value picks the cast, so an object whose runtime type does not match its
			// AuthentificationType throws InvalidCastException. A null model throws
			// NullReferenceException.
			switch(model.AuthentificationType)
			{
			case EMsSqlServerAuthentification.Windows:
				return MsSqlServerWindowsAuthentificationModelDtoMapper.ToDto((IMsSqlServerWindowsAuthentificationSnapshot) model);
			case EMsSqlServerAuthentification.MsSql:
				return MsSqlServerSqlServerAuthentificationModelDtoMapper.ToDto((IMsSqlServerSqlServerAuthentificationSnapshot) model);
			default:
				// Any enum value other than the two handled kinds throws here instead of returning
				// null.
				throw new ArgumentOutOfRangeException();
			}
		}

		public static IMsSqlServerAuthentification ToMutableModel(BaseMsSqlServerAuthentificationDto dto)
		{
			// The DTO carries its own enum type, so the switch mirrors the model switch case for
			// case.
			switch(dto.AuthentificationType)
			{
			case EMsSqlServerAuthentificationDto.Windows:
				return MsSqlServerWindowsAuthentificationModelDtoMapper.ToMutableModel((MsSqlServerWindowsAuthentificationDto) dto);
			case EMsSqlServerAuthentificationDto.MsSql:
				return MsSqlServerSqlServerAuthentificationModelDtoMapper.ToMutableModel((MsSqlServerSqlServerAuthentificationDto) dto);
			default:
				throw new ArgumentOutOfRangeException();
			}
		}
	}
}
