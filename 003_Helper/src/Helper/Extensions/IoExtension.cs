using System.IO;

namespace prilaTor.Extensions
{
  public static class IoExtension
  {
    private static bool HasWriteAccessToFolder(string folderPath)
    {
      return Helper.IoHelper.HasWriteAccessToFolder(folderPath);
    }

    /// <summary>
    /// Checks access rights to the directory
    /// </summary>
    /// <param name="directoryInfo"></param>
    /// <returns>true = access</returns>
    public static bool HasWriteAccessToFolder(this DirectoryInfo directoryInfo)
    {
      return HasWriteAccessToFolder(directoryInfo.FullName);
    }
  }
}
