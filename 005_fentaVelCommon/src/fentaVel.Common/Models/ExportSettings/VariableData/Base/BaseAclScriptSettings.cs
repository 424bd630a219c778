/*
 * Abstract mutable base for the ACL script settings variants. An instance starts either from a
 * fresh object id or from an IAclScriptSettingsSnapshot. ToImmutable turns it back into a
 * snapshot. Each subclass fixes SettingsType, and the script settings validators compare it
 * against the variant they expect.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;
using System;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Base
{
    internal abstract class BaseAclScriptSettings : BaseValidatableObject, IAclScriptSettings
    {
        /// <summary>
        /// The variant tag, fixed per subclass; the Append, Execute and None validators throw
        /// ExportSettingsAclScriptSettingsTypeInvalid when it does not match.
        /// </summary>
        public abstract EAclScriptSettings SettingsType { get; }

        protected BaseAclScriptSettings(Guid objectId) : base(objectId)
        {

        }

        protected BaseAclScriptSettings(IAclScriptSettingsSnapshot snapshot) : base(snapshot)
        {

        }

        public abstract void ToImmutable(out IAclScriptSettingsSnapshot immutable);
    }
}
