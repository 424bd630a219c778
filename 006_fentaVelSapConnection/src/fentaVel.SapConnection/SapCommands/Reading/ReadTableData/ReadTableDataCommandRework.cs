/*
 * Reads the DATA table of an executed rework function into an array, taking column 0 of every row
 * as a string; with no rows the array is empty.
 */
using ERPConnect;

namespace fentaVel.SapConnection.SapCommands.Reading.ReadTableData
{
  public sealed class ReadTableDataCommandRework : BaseReadTableDataCommand
  {
    public ReadTableDataCommandRework(RFCFunction readTableDataFunction)
      : base(readTableDataFunction)
    {
    }

    protected override string[] TransformData(RFCFunction readTableFunction)
    {
      var dataTable = readTableFunction.Tables["DATA"];

      var rowCount = dataTable.RowCount;

      var data = new string[rowCount];
      for (var n = 0; n < rowCount; n++)
      {
        data[n] = dataTable[n, 0].ToString();
      }

      return data;
    }
  }
}
