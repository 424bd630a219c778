/*
 * Exception that carries an integer Code alongside its message; Code can still be set after
 * construction.
 */
using System;

namespace prilaTor.Exceptions
{
  public sealed class PrilaTorAccessUncPathException : Exception
  {
    public PrilaTorAccessUncPathException(int code, string message) : base(message)
    {
      Code = code;
    }

    public int Code { get; set; }
  }
}
