using System;
using System.Text;

namespace prilaTor.Helper.Coding
{
  /// <summary>
  /// Helper class for base64 encoded strings
  /// </summary>
  public static class Base64Helper
  {
    /// <summary>
    /// Converts the base64String to a byte array. If it fails then the method
    /// tries to converts the base64String to a byte array by calling Base64Url.FromBase64ForUrlString
    /// </summary>
    /// <param name="base64String"></param>
    /// <returns>Returns the input string converted to a byte array</returns>
    public static byte[] FromBase64(string base64String)
    {
      byte[] data = null;
      bool throwException = false;
      try
      {
        data = Convert.FromBase64String(base64String);
      }
      catch
      {
        throwException = true;
      }
      if (throwException)
      {
        return Base64Url.FromBase64ForUrlString(base64String);
      }

      return data;
    }
  }

  /// <summary>
  /// extensions class for base64 encoded strings
  /// <seealso cref="Base64Helper"/>
  /// </summary>
  public static class Base64Extension
  {
    /// <summary>
    /// Converts the given string to a base64 encoded byte array. If it fails then the method
    /// tries to converts the string to a byte array by calling Base64Url.FromBase64ForUrlString
    /// </summary>
    /// <param name="base64String">The base64 string instance.</param>
    /// <returns>
    /// Returns the input string converted to a byte array
    /// </returns>
    public static byte[] FromBase64(this string base64String)
    {
      return Base64Helper.FromBase64(base64String);
    }
  }

  /// <summary>
  /// class for base64 encoded strings
  /// </summary>
  public static class Base64Url
  {
    /// <summary>
    /// Converts the input array to a valid base64 URL string.
    /// </summary>
    /// <param name="input">Any array of bytes.</param>
    /// <returns>Valid base64 URL string.</returns>
    public static string ToBase64ForUrlString(byte[] input)
    {
      var result = new StringBuilder(Convert.ToBase64String(input).TrimEnd('='));
      result.Replace('+', '-');
      result.Replace('/', '_');
      return result.ToString();
    }

    /// <summary>
    /// Converts the specified base64 URL string back to an array of bytes.
    /// </summary>
    /// <param name="base64ForUrlInput">
    /// Valid base64 URL string, could be created by <see cref="ToBase64ForUrlString"/> method, for example.
    /// </param>
    /// <returns>Array of bytes, encoded in base64 URL string.</returns>
    public static byte[] FromBase64ForUrlString(string base64ForUrlInput)
    {
      var padding = base64ForUrlInput.Length % 4 == 0 ? 0 : 4 - (base64ForUrlInput.Length % 4);

      var result = new StringBuilder(base64ForUrlInput, base64ForUrlInput.Length + padding);
      result.Append(string.Empty.PadRight(padding, '='));
      result.Replace('-', '+');
      result.Replace('_', '/');
      return Convert.FromBase64String(result.ToString());
    }
  }
}
