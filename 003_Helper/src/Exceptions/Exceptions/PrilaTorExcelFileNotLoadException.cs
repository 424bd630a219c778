/*
 * Exception with the fixed message "Cannot load Excel file" that wraps the exception which caused
 * it.
 */
using System;

namespace prilaTor.Exceptions
{
  public sealed class PrilaTorExcelFileNotLoadException : Exception
  {
    public PrilaTorExcelFileNotLoadException (Exception innerException) : base("Cannot load Excel file", innerException)
    { 
    }
  }
}
