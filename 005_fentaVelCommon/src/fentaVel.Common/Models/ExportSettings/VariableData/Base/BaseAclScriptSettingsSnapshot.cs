/*
 * Immutable counterpart of BaseAclScriptSettings, built from a mutable IAclScriptSettings.
 * ToMutableObject converts it back, so settings can move between the editable and the frozen form
 * in either direction.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Base
{
    internal abstract class BaseAclScriptSettingsSnapshot : BaseValidatableObjectSnapshot, IAclScriptSettingsSnapshot
    {
        public abstract EAclScriptSettings SettingsType { get; }

        protected BaseAclScriptSettingsSnapshot(IAclScriptSettings settings) : base(settings)
        {

        }

        public abstract void ToMutableObject(out IAclScriptSettings mutableObject);
    }
}
