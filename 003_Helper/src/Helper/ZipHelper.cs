/*
 * Writes content into an open ZipArchive: raw bytes as one entry, existing files copied under a
 * name prefix, and empty directory entries. Each method opens and disposes one entry stream at a
 * time, so the archive never holds two open entries while writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

// ReSharper disable once CheckNamespace
namespace prilaTor.Helper
{
	public static class ZipHelper
	{
		public static void AddEntry(
			ZipArchive zipArchive,
			string fullDestination,
			byte[] bytes,
			CompressionLevel compressionLevel = CompressionLevel.Optimal)
		{
			// Disposing the entry stream completes the entry, which has to happen before the
			// archive can create the next one.
			using (var sapConfigEntryStream = zipArchive.CreateEntry(fullDestination, compressionLevel).Open())
			{
				sapConfigEntryStream.Write(bytes, 0, bytes.Length);
			}
		}

		public static void AddFiles(
			ZipArchive zipArchive,
			IEnumerable<FileInfo> files,
			string destinationPrefix = @"",
			CompressionLevel compressionLevel = CompressionLevel.Optimal)
		{
			foreach (var file in files)
			{
				// Files that no longer exist are skipped without error.
				if (!file.Exists)
				{
					continue;
				}

				// The wide share mode lets files that other processes still hold open for writing
				// or deletion be read.
				using (FileStream fs = new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete))
				{
					//Create a zip entry for each attachment
					using (var entryStream = zipArchive.CreateEntry(destinationPrefix + Path.GetFileName(file.FullName), compressionLevel).Open())
					{
						// Copy the file contents into the zip archive.
						fs.CopyTo(entryStream);
					}
				}
			}
		}

		/// <summary>
		/// Adds a content-free entry whose name ends in a slash; for example data\sub becomes
		/// data/sub/.
		/// </summary>
		public static void AddDirectory(ZipArchive zipArchive, string directory)
		{
			if (!directory.EndsWith("/", StringComparison.CurrentCulture))
			{
				directory += "/";
			}

			directory = directory.Replace("\\", "/");
			zipArchive.CreateEntry(directory);
		}
	}
}
