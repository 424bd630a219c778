/*
 * Pairs the table-information parameter with the field table from a properties call. Both are
 * required, and a null one throws ArgumentException at construction.
 */
using ERPConnect;
using System;

namespace fentaVel.SapConnection.SapCommands.Reading.ReadTableProperties
{
  public sealed class ReadTablePropertiesCommandRetrieveResult
  {
    public ReadTablePropertiesCommandRetrieveResult(RFCParameter tableInformation, RFCTable tableFields)
    {
      TableInformation = tableInformation ?? throw new ArgumentException("tableInformation");
      TableFields = tableFields ?? throw new ArgumentException("tableFields");
    }

    public RFCParameter TableInformation { get; }
    public RFCTable TableFields { get; }
  }
}
