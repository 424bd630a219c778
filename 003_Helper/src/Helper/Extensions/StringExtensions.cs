/*
 * String utilities. Word wrapping, fixed-width padding, CSV quoting, chunking and byte conversion
 * are done here, while SafeSubstring, the MD5 hash and decimal-point splitting forward to
 * StringHelper. WordWrap relies on BreakLine to pick each cut point. TokenizeByLength builds its
 * array eagerly, whereas SplitBy yields chunks lazily.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace prilaTor.Extensions
{
  public static class StringExtensions
  {
    /// <summary>
    /// Wrap the text at the max length with a wrap char
    /// </summary>
    /// <param name="text">the string to wrap</param>
    /// <param name="width">the max lenght of each line</param>
    /// <param name="wrapChar">the wrap char</param>
    /// <returns>The text padded with wrapChar when needed</returns>
    public static string WordWrap(this string text, int width, string wrapChar)
    {
      int pos, next;
      StringBuilder sb = new StringBuilder();

      if (width < 0)
        return text;

      // The outer loop runs once, because eol is the full text length and the do-while walks the
      // whole string. Trace: "hello world foo" at width 11 gives "hello", wrapChar, "world foo",
      // wrapChar. A wrapChar also follows the last segment, and empty text returns empty.
      for (pos = 0; pos < text.Length; pos = next)
      {
        int eol = next = text.Length;

        if (eol > pos)
        {
          do
          {
            int len = eol - pos;
            if (len > width)
              len = BreakLine(text, pos, width);
            sb.Append(text, pos, len);
            sb.Append(wrapChar);

            pos += len;

            // Whitespace at a break is dropped rather than starting the next line.
            while (pos < eol && Char.IsWhiteSpace(text[pos]))
              pos++;
          } while (eol > pos);
        }
      }
      return sb.ToString();
    }

    /// <summary>
    /// Returns how many characters from pos fit on the line. It finds the last whitespace within
    /// the first max characters and backs over that run, so the line ends on a non-space. With no
    /// whitespace in range it cuts hard at max.
    /// </summary>
    private static int BreakLine(string text, int pos, int max)
    {
      int i = max - 1;
      while (i >= 0 && !Char.IsWhiteSpace(text[pos + i]))
        i--;
      if (i < 0)
        return max;

      while (i >= 0 && Char.IsWhiteSpace(text[pos + i]))
        i--;
      return i + 1;
    }

    public static byte[] ToByteArray(this string item)
    {
      if (item.Length == 0)
      {
        return new byte[0];
      }

      var bytes = new byte[item.Length];
      // Convert.ToByte(char) throws OverflowException for any character above 255, so only Latin-1
      // text converts, one byte per character.
      for (int i = 0; i < item.Length; i++)
        bytes[i] = Convert.ToByte(item[i]);

      return bytes;
    }

    public static string PrependUntil(this string obj, int width, char c = ' ')
    {
      var length = obj.Length;
      if (length == width)
      {
        return obj;
      }
      // Longer input is cut to its first width characters: "123456" at width 4 gives "1234".
      // Shorter input is left-padded: "42" at width 5 with '0' gives "00042".
      if (length > width)
      {
        return obj.Substring(0, width);
      }

      var builder = new StringBuilder();
      var count = width - length;
      for (int i = 0; i < count; i++)
        builder.Append(c);

      builder.Append(obj);
      return builder.ToString();
    }

    public static string CsvQuote(this string obj, string delimiter = ";")
    {
      var builder = new StringBuilder(obj.Trim());
      // Only a quote or the delimiter triggers wrapping, and the test runs on the untrimmed input.
      // For example, a"b becomes "a""b".
      var shouldQuote = obj.Contains("\"") || obj.Contains(delimiter);
      builder.Replace("\"", "\"\"");
      if (shouldQuote)
      {
        builder.Insert(0, '"').Append('"');
      }

      return builder.ToString();
    }

    public static IEnumerable<string> TokenizeByLength(this string toTokenize, int length)
    {
      if(string.IsNullOrWhiteSpace(toTokenize))
      {
        throw new ArgumentException("string must have characters");
      }
      if(length <= 0)
      {
        throw new ArgumentException("length must be greater than zero");
      }

      // Ceiling division: 10 characters at length 4 gives 2 + 1 = 3 tokens of 4, 4 and 2
      // characters.
      var neededLength = (toTokenize.Length / length) + ((toTokenize.Length % length) == 0 ? 0 : 1);

      var resultList = new string[neededLength];

      for (var index = 0; index < neededLength; index++)
      {
        var lengthToTake = toTokenize.Length >= length ? length : toTokenize.Length;

        resultList[index] = toTokenize.Substring(0, lengthToTake);

        toTokenize = toTokenize.Substring(lengthToTake);
      }

      return resultList;
    }

    /// <summary>
    /// This is an iterator method, so the argument checks run on the first enumeration, not at the
    /// call.
    /// </summary>
    public static IEnumerable<string> SplitBy(this string str, int chunkLength)
    {
      if (String.IsNullOrEmpty(str))
      {
        throw new ArgumentException("str cannot be empty");
      }
      if (chunkLength < 1)
      {
        throw new ArgumentException("chunkLength cannot be smaller then 1");
      }

      for (var i = 0; i < str.Length; i += chunkLength)
      {
        if (chunkLength + i > str.Length)
        {
          chunkLength = str.Length - i;
        }

        yield return str.Substring(i, chunkLength);
      }
    }

    public static string SafeSubstring(this string str, int startIndex, int length)
    {
      return Helper.StringHelper.SafeSubstring(str, startIndex, length);
    }

    public static string CalculateMd5Hash(this string str)
    {
      return Helper.StringHelper.CalculateMd5Hash(str);
    }

    public static Tuple<int, int?> SplitByDecimalPoint(this string str)
    {
      return Helper.StringHelper.SplitByDecimalPoint(str);
    }
  }
}
