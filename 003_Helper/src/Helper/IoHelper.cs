using System;
using System.IO;

// ReSharper disable once CheckNamespace
namespace prilaTor.Helper
{
	public static class IoHelper
	{
		// true when a file can be created (and removed again) in the folder
		public static bool HasWriteAccessToFolder(string folderPath)
		{
			var probe = Path.Combine(folderPath, "." + Guid.NewGuid().ToString("N") + ".tmp");
			try
			{
				using (new FileStream(probe, FileMode.CreateNew, FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose))
				{
				}

				return true;
			}
			catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
			{
				return false;
			}
		}

		public static bool IsValidFileName(string fileName)
		{
			return !string.IsNullOrWhiteSpace(fileName) && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
		}
	}
}
