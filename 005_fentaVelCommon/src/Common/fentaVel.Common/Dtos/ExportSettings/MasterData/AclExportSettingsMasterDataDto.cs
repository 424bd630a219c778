/*
 * Holds the stored default options for ACL exports as a data contract built on the shared
 * master-data base. The target format is fixed to Acl. The getter returns that constant, and the
 * setter only reassigns its own parameter, so neither an assignment nor a deserialized value can
 * change what the property reports.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.ExportSettings.MasterData.Base;

namespace fentaVel.Common.Dtos.ExportSettings.MasterData
{
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class AclExportSettingsMasterDataDto : BaseExportSettingsMasterDataDto
    {
        [DataMember]
        public bool UnicodeProjectFiles { get; set; }

        [DataMember]
        public bool AbsolutePaths { get; set; }

        [DataMember]
        public bool AutoWordWrap { get; set; }

        /// <summary>
        /// Nullable, so an unset word-wrap length stays distinct from an explicit 0.
        /// </summary>
        [DataMember]
        public Int32? WordWrapAfter { get; set; }

        [DataMember]
        public String ScriptPath { get; set; }

        [DataMember]
        public String AclExecuteablePath { get; set; }

        [DataMember]
        public bool UsePackageAsFilenamePrefix { get; set; }

        [DataMember]
        public bool UseTechnicalNamesAsDescription { get; set; }

        [DataMember]
        public override ETargetFormatDto TargetFormatType { get => ETargetFormatDto.Acl; set => value = ETargetFormatDto.Acl; }
    }
}
