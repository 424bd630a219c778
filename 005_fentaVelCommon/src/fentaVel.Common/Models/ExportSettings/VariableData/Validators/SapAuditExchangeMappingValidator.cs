/*
 * Validate accepts any ISapAuditExchangeMapping, including null, without throwing.
 */
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Validators
{
    public static class SapAuditExchangeMappingValidator
    {
        public static void Validate(ISapAuditExchangeMapping obj)
        {

        }
    }
}
