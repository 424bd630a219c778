/*
 * Maps the user type from the model enum EUserType to EUserTypeDto. Exporter and Windows are
 * handled, and any other value throws ArgumentOutOfRangeException. This class has no DTO-to-model
 * method.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Dtos.Usermanagement;
using fentaVel.Common.Models.Usermanagement;

namespace fentaVel.Common.ModelDtoMapper.Usermanagement
{
    public static class EUserTypeModelDtoMapper
    {
        #region List
        #endregion

        #region Single
        public static EUserTypeDto ToDto(EUserType model)
        {
            switch (model)
            {
                case EUserType.Exporter:
                    return EUserTypeDto.Exporter;
                case EUserType.Windows:
                    return EUserTypeDto.Windows;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion
    }
}
