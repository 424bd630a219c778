/*
 * Builds a zip in memory with the archive extension methods, then reads it back to check entry
 * names, their order and their content.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using prilaTor.Helper;
using Xunit;

namespace fentaVel.Tests.Helper
{
	public sealed class ZipHelperTests
	{
		[Fact]
		public void ZipHelper_AddsEntriesFilesAndDirectories()
		{
			var file = new FileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt"));
			File.WriteAllText(file.FullName, "file content");
			var missing = new FileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt"));
			try
			{
				var stream = new MemoryStream();
				// leaveOpen is true so the stream can be rewound and read again after the archive
				// is written.
				using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
				{
					zip.AddEntry("config/sap.ini", new byte[] { 1, 2, 3 });
					// missing is never created, and the entries below show it is skipped without
					// an error.
					zip.AddFiles(new[] { file, missing }, "attachments/");
					// The backslash becomes '/', and a trailing '/' marks the entry as a
					// directory.
					zip.AddDirectory(@"logs\old");
				}

				stream.Position = 0;
				using (var zip = new ZipArchive(stream, ZipArchiveMode.Read))
				{
					Assert.Equal(new[] { "config/sap.ini", "attachments/" + file.Name, "logs/old/" }, zip.Entries.Select(e => e.FullName));
					using (var reader = new StreamReader(zip.GetEntry("attachments/" + file.Name).Open()))
					{
						Assert.Equal("file content", reader.ReadToEnd());
					}
					Assert.Equal(3, zip.GetEntry("config/sap.ini").Length);
				}
			}
			finally
			{
				file.Delete();
			}
		}
	}
}
