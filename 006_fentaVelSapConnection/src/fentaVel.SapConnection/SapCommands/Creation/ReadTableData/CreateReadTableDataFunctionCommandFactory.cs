/*
 * Chooses the table-data function builder from the configured RFC function type after rejecting
 * null arguments. Small and Extended get the classic builder, Three gets the rework builder, and
 * any other value throws ArgumentOutOfRangeException.
 */
using fentaVel.Common.Models.SapData;
using fentaVel.Common.Queries;
using fentaVel.SapConnection.Model;
using ERPConnect;
using System;

namespace fentaVel.SapConnection.SapCommands.Creation.ReadTableData
{
  public static class CreateReadTableDataFunctionCommandFactory
  {
    public static ICreateReadTableDataFunctionCommand Create(ExtendedSapConnectionInfo extendedSapConnectionInfo, R3Connection sapConnection, SapBasicTable sapBasicTable, ReadTableExportSettings readTableExportSettings, QueryManager queryManager)
    {
      // These checks repeat the builders' own constructor checks. They also make a null
      // extendedSapConnectionInfo fail here, before the switch reads its SapConnectionInfo.
      if (extendedSapConnectionInfo == null)
      {
        throw new ArgumentException("extendedSapConnectionInfo");
      }

      if (sapConnection == null)
      {
        throw new ArgumentException("sapConnection");
      }

      if (sapBasicTable == null)
      {
        throw new ArgumentException("sapBasicTable");
      }

      if (readTableExportSettings == null)
      {
        throw new ArgumentException("readTableExportSettings");
      }

      if (queryManager == null)
      {
        throw new ArgumentException("queryManager");
      }

      // ReSharper disable once SwitchStatementMissingSomeCases
      switch (extendedSapConnectionInfo.SapConnectionInfo.RfcFunctionType)
      {
        case ESapRfcFunctionType.Small:
        case ESapRfcFunctionType.Extended:
          return new CreateReadTableDataFunctionCommandClassic(extendedSapConnectionInfo, sapConnection, sapBasicTable, readTableExportSettings, queryManager);
        case ESapRfcFunctionType.Three:
          return new CreateReadTableDataFunctionCommandRework(extendedSapConnectionInfo, sapConnection, sapBasicTable, readTableExportSettings, queryManager);
        default:
          // Reached for every value other than the three listed, including an integer cast to the
          // enum that matches no named member.
          throw new ArgumentOutOfRangeException();
      }


    }
  }
}
