/*
 * Mutable base shared by every export settings format. It holds the table-name and system-field
 * prefix flags, the Unicode flag and the string trim policy. It can be created fresh or rebuilt
 * from an IExportSettingsSnapshot, and ToImmutable produces the matching snapshot. Subclasses add
 * their format's fields and fix TargetFormatType.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.ExportSettings.DataStructure;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;
using System;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Base
{
    internal abstract class BaseExportSettings : BaseValidatableObject, IExportSettings
    {
        protected BaseExportSettings(Guid objectId) : base(objectId)
        {
            // A fresh object trims trailing whitespace by default, while the three flags keep the
            // bool default of false.
            this.StringTrimPolicy = EStringTrimPolicy.TrimEnd;
        }

        /// <summary>
        /// Copies only the four shared fields. Each subclass's snapshot constructor must copy its
        /// own fields, or those values are lost on the way from snapshot back to mutable object.
        /// </summary>
        protected BaseExportSettings(IExportSettingsSnapshot snapshot) : base(snapshot)
        {
            this.PrefixTableName = snapshot.PrefixTableName;
            this.PrefixSystemField = snapshot.PrefixSystemField;
            this.Unicode = snapshot.Unicode;
            this.StringTrimPolicy = snapshot.StringTrimPolicy;
        }

        public abstract ETargetFormat TargetFormatType { get; }

        public bool PrefixTableName { get; set; }

        public bool PrefixSystemField { get; set; }

        public bool Unicode { get; set; }

        public EStringTrimPolicy StringTrimPolicy { get; set; }

        public abstract void ToImmutable(out IExportSettingsSnapshot immutable);
    }
}
