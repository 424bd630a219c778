/*
 * Exposes the ZipHelper operations as extension methods on ZipArchive. Each method forwards its
 * arguments and default values unchanged, so behavior is identical to calling ZipHelper directly.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

// ReSharper disable once CheckNamespace
namespace prilaTor.Helper
{
	public static class ZipHelperExtension
	{
		public static void AddEntry(
			this ZipArchive zipArchive,
			string fullDestination,
			byte[] bytes,
			CompressionLevel compressionLevel = CompressionLevel.Optimal)
		{
			ZipHelper.AddEntry(zipArchive, fullDestination, bytes, compressionLevel);
		}

		public static void AddFiles(
			this ZipArchive zipArchive,
			IEnumerable<FileInfo> files,
			string destinationPrefix = @"",
			CompressionLevel compressionLevel = CompressionLevel.Optimal)
		{
			ZipHelper.AddFiles(zipArchive, files, destinationPrefix, compressionLevel);
		}

		public static void AddDirectory(this ZipArchive zipArchive, string directory)
		{
			ZipHelper.AddDirectory(zipArchive, directory);
		}
	}
}
