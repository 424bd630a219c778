/*
 * Holds the ACL export options of one concrete export, sent as a data contract derived from
 * BaseExportSettingsDto. It adds a destination folder and a nested script-settings object to the
 * ACL flags. The target format always reads Acl, whatever value is assigned.
 */
using fentaVel.Common.Dtos.Datasinks.FileSystem;
using fentaVel.Common.Dtos.ExportSettings.VariableData.Base;
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.ExportSettings.VariableData
{
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class AclExportSettingsDto : BaseExportSettingsDto
    {
        [DataMember]
        public DownloadDirectoryDto DestinationFolder { get; set; }

        [DataMember]
        public override ETargetFormatDto TargetFormatType { get => ETargetFormatDto.Acl; set => value = ETargetFormatDto.Acl; }

        // ACL Settings
        [DataMember]
        public Boolean UnicodeProjectFiles { get; set; }

        /// <summary>
        /// Declared as the abstract base, so the instance here is an Append, Execute or None
        /// variant. The KnownType list on BaseAclScriptSettingsDto lets the serializer restore the
        /// right one.
        /// </summary>
        [DataMember]
        public BaseAclScriptSettingsDto ScriptSettings { get; set; }

        [DataMember]
        public Boolean AbsolutePaths { get; set; }

        [DataMember]
        public Boolean AutoWordWrap { get; set; }

        /// <summary>
        /// Nullable, so a missing wrap length is distinct from 0.
        /// </summary>
        [DataMember]
        public Int32? WordWrapAfter { get; set; }

        [DataMember]
        public Boolean UsePackageAsFilenamePrefix { get; set; }

        [DataMember]
        public Boolean UseTechnicalNamesAsDescription { get; set; }
    }
}
