/*
 * Executes a prepared table-data function, times the call, and passes the function to the
 * subclass's TransformData to get the result rows, which it wraps in a successful SapExportResult.
 * On an ERPException it throws the converted exception. For anything other than a table-not-found,
 * it first dumps the function through RfcFunctionDumper to the standard logger.
 */
using System;
using System.Threading;
using fentaVel.CommonServer.Logging;
using fentaVel.Common.Models.SapData;
using fentaVel.SapConnection.Exceptions;
using fentaVel.SapConnection.Helper;
using ERPConnect;

namespace fentaVel.SapConnection.SapCommands.Reading.ReadTableData
{
  public abstract class BaseReadTableDataCommand : IReadTableDataCommand
  {
    protected abstract string[] TransformData(RFCFunction readTableFunction);

    protected BaseReadTableDataCommand(RFCFunction readTableDataFunction)
    {
      ReadTableDataFunction = readTableDataFunction ?? throw new ArgumentException("readTableDataFunction");
    }

    private RFCFunction ReadTableDataFunction { get; }

    public SapExportResult ExtractData()
    {
      try
      {
        var startTime = DateTime.Now;
        ReadTableDataFunction.Execute();

        // The 10 ms pause comes before endTime is taken, so the recorded end time is at least 10
        // ms after Execute returns.
        Thread.Sleep(10);

        var endTime = DateTime.Now;

        var transformedData = TransformData(ReadTableDataFunction);

        return new SapExportResult(ESapExportResultFailureReason.None, start: startTime, end: endTime, records: transformedData, exceptionMessage: null);
      }
      catch (ERPException erpException)
      {
        var exception = erpException.Convert();

        // A missing table is rethrown without a dump of the function.
        if (exception is SapTableNotFoundException)
        {
          throw exception;
        }

        var dumper = new RfcFunctionDumper(LoggingFactory.Instance[ELogger.Standard], ReadTableDataFunction);
        dumper.Dump();

        throw exception;
      }
    }
  }
}
