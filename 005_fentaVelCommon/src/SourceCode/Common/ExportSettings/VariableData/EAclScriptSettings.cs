/*
 * Kinds of Acl script handling. None is listed first, so it is the zero default value.
 */
namespace fentaVel.Common.Models.ExportSettings.VariableData;

public enum EAclScriptSettings
{
    None,
    Append,
    Execute
}
