/*
 * Wraps a table function in the reader that matches the configured RFC function type: the classic
 * reader for Small and Extended, the rework reader for Three, and ArgumentOutOfRangeException
 * otherwise. Null arguments are rejected first.
 */
using fentaVel.SapConnection.Model;
using ERPConnect;
using System;

namespace fentaVel.SapConnection.SapCommands.Reading.ReadTableData
{
  public static class ReadTableDataCommandFactory
  {
    public static IReadTableDataCommand Create(ExtendedSapConnectionInfo extendedSapConnectionInfo, RFCFunction readTableFunction)
    {
      if (extendedSapConnectionInfo == null)
      {
        throw new ArgumentException("extendedSapConnectionInfo");
      }

      if (readTableFunction == null)
      {
        throw new ArgumentException("readTableFunction");
      }

      // ReSharper disable once SwitchStatementMissingSomeCases
      switch (extendedSapConnectionInfo.SapConnectionInfo.RfcFunctionType)
      {
        case ESapRfcFunctionType.Small:
        case ESapRfcFunctionType.Extended:
          return new ReadTableDataCommandClassic(readTableFunction);
        case ESapRfcFunctionType.Three:
          return new ReadTableDataCommandRework(readTableFunction);
        default:
          throw new ArgumentOutOfRangeException();
      }
    }
  }
}
