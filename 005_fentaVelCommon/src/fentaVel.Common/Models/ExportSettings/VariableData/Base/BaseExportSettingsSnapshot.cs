/*
 * Frozen copy of the shared export settings fields. Each property is get-only and set once in the
 * constructor, so later edits to the source settings object do not reach the snapshot. The fields
 * copied here mirror those BaseExportSettings reads back from a snapshot. A field added to one
 * side must be added to the other to survive a round trip.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.ExportSettings.DataStructure;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Base
{
    internal abstract class BaseExportSettingsSnapshot : BaseValidatableObjectSnapshot, IExportSettingsSnapshot
    {
        protected BaseExportSettingsSnapshot(IExportSettings settings) : base(settings)
        {
            this.PrefixTableName = settings.PrefixTableName;
            this.PrefixSystemField = settings.PrefixSystemField;
            this.Unicode = settings.Unicode;
            this.StringTrimPolicy = settings.StringTrimPolicy;
        }

        public abstract ETargetFormat TargetFormatType { get; }

        public bool PrefixTableName { get; }

        public bool PrefixSystemField { get; }

        public bool Unicode { get; }

        public EStringTrimPolicy StringTrimPolicy { get; }

        public abstract void ToMutableObject(out IExportSettings mutableObject);
    }
}
