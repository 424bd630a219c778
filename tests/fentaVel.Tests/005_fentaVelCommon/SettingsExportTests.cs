/*
 * Round-trips ACL export settings with an append script setting through
 * ExportSettingsModelDtoMapper, then checks that ToImmutable refuses settings with a missing
 * folder, script folder or field separator. Each refusal surfaces as an ExporterException whose
 * ErrorCode names the missing value.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.ModelDtoMapper.ExportSettings;
using fentaVel.Common.Models;
using fentaVel.Common.Models.Datasinks.FileSystem;
using fentaVel.Common.Models.ExportSettings.VariableData;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.AclScriptSettings;
using Xunit;

namespace fentaVel.Tests.Common
{
    public sealed class SettingsExportTests
    {
        [Fact]
        public void AclExportSettings_RoundTripThroughTheirDto_WithTheirScriptSettings()
        {
            var folder = DownloadDirectoryFactory.DownloadDirectory();
            folder.Directory = "/srv/exports";
            folder.Description = "Exports";
            // Append script settings need a script folder, which the second test leaves out.
            var script = ExportSettingsFactory.AclScriptSettingsAppend();
            script.ScriptFolder = "/srv/scripts";
            var settings = ExportSettingsFactory.AclTargetFormatExportSettings();
            settings.DestinationFolder = folder.ToImmutable();
            settings.ScriptSettings = script;
            // WordWrapAfter is set so the round trip can be checked to keep it.
            settings.WordWrapAfter = 40;
            var snapshot = settings.ToImmutable();

            var dto = ExportSettingsModelDtoMapper.ToDto(snapshot);
            // ToMutableModel returns the general settings type; the assert checks for the ACL kind
            // and casts to it.
            var back = Assert.IsAssignableFrom<IAclExportSettings>(ExportSettingsModelDtoMapper.ToMutableModel(dto));

            Assert.Equal(ETargetFormat.Acl, back.TargetFormatType);
            Assert.Equal(snapshot.ObjectId, back.ObjectId);
            Assert.Equal(40, back.WordWrapAfter);
            Assert.Equal("/srv/exports", back.DestinationFolder.Directory);
            Assert.Equal("/srv/scripts", Assert.IsAssignableFrom<IAclScriptSettingsAppend>(back.ScriptSettings).ScriptFolder);

            // and back again through the snapshot: the script settings keep their kind
            var mutable = back.ToImmutable().ToMutableObject();
            // The mutable copy made from the snapshot still reports its script settings as Append.
            Assert.Equal(EAclScriptSettings.Append, mutable.ScriptSettings.SettingsType);
        }

        [Fact]
        public void ExportSettings_ToImmutable_RefuseAMissingFolderOrScriptFolder()
        {
            var settings = ExportSettingsFactory.AclTargetFormatExportSettings();
            // Fresh ACL settings have no destination folder, and that is the error reported.
            Assert.Equal(ExceptionErrorCodes.ExportSettingsDestinationFolderNull, Assert.Throws<ExporterException>(() => settings.ToImmutable()).ErrorCode);

            var folder = DownloadDirectoryFactory.DownloadDirectory();
            folder.Directory = "/srv/exports";
            folder.Description = "Exports";
            settings.DestinationFolder = folder.ToImmutable();
            settings.ScriptSettings = ExportSettingsFactory.AclScriptSettingsAppend();
            // Once the folder is set, an append script setting without a script folder is what
            // fails.
            Assert.Equal(ExceptionErrorCodes.ExportSettingsAclScriptSettingsScriptFolderNullOrEmpty, Assert.Throws<ExporterException>(() => settings.ToImmutable()).ErrorCode);

            var csv = ExportSettingsFactory.CsvExportSettings();
            csv.DestinationFolder = folder.ToImmutable();
            // CSV settings need a field separator; null is refused.
            csv.FieldSeparator = null;
            Assert.Equal(ExceptionErrorCodes.ExportSettingsFieldSeparatorNull, Assert.Throws<ExporterException>(() => csv.ToImmutable()).ErrorCode);
        }
    }
}
