/*
 * Exercises the XML store base class through a small subclass that keeps a list of Entry elements
 * under a Settings root. The test saves to a fresh temporary path, which creates the file, and
 * reads the entry back through a second instance. It then overwrites the file with a foreign root
 * and with unclosed XML, and checks which error code each failure carries.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using fentaVel.Common.Exceptions;
using fentaVel.CommonServer.Base;
using fentaVel.CommonServer.Logging;
using Xunit;

namespace fentaVel.Tests.CommonServer
{
    public sealed class BaseXmlDaoTests
    {
        private sealed class SettingsDao : BaseXmlDao
        {
            public SettingsDao(FileInfo file) : base(file, LoggingFactory.Instance[ELogger.Settings])
            {
            }

            protected override string RootNodeName => "Settings";

            protected override XElement CreateRootNodeForNewFile() => new XElement("Settings");

            /// <summary>
            /// Each failure step gets its own code so the test can tell which step refused the
            /// file: a foreign root yields the root-node code, and unparsable XML yields the load
            /// code.
            /// </summary>
            protected override ExceptionErrorCodes CreateFileIfAbsentErrorCode => ExceptionErrorCodes.ExporterDirectoryCreationError;

            protected override ExceptionErrorCodes LoadDocumentErrorCode => ExceptionErrorCodes.ExporterBackupError;

            protected override ExceptionErrorCodes RootNodeNullOrNotFoundErrorCode => ExceptionErrorCodes.UndefinedExporterError;

            protected override ExceptionErrorCodes SaveDocumentErrorCode => ExceptionErrorCodes.ExporterServiceNotAuthorized;

            public void Add(string name)
            {
                // Add saves right after changing the root, which is what lets the new instance in
                // the test read the entry back.
                GetDocumentAndRootNode(out var document, out var root);
                root.Add(new XElement("Entry", name));
                SaveDocumentContent(document);
            }

            public string[] Entries()
            {
                GetDocumentAndRootNode(out _, out var root);
                return root.Elements("Entry").Select(e => e.Value).ToArray();
            }
        }

        [Fact]
        public void Dao_CreatesTheFile_SavesAndReloads_AndRefusesAForeignRoot()
        {
            var file = new FileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml"));
            try
            {
                new SettingsDao(file).Add("first");
                Assert.True(File.Exists(file.FullName));
                Assert.Equal(new[] { "first" }, new SettingsDao(file).Entries());

                // <Other/> parses but has the wrong root, while <Settings> below is not
                // well-formed, so the two fail at different steps.
                File.WriteAllText(file.FullName, "<Other/>");
                Assert.Equal(ExceptionErrorCodes.UndefinedExporterError, Assert.Throws<ExporterException>(() => new SettingsDao(file).Entries()).ErrorCode);

                File.WriteAllText(file.FullName, "<Settings>");
                Assert.Equal(ExceptionErrorCodes.ExporterBackupError, Assert.Throws<ExporterException>(() => new SettingsDao(file).Entries()).ErrorCode);
            }
            finally
            {
                file.Delete();
            }
        }
    }
}
