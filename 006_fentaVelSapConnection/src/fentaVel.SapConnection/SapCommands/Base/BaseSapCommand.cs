/*
 * Holds the R3Connection that each derived SAP command runs on, and rejects a null one at
 * construction with an ArgumentException.
 */
using System;
using ERPConnect;

namespace fentaVel.SapConnection.SapCommands.Base
{
  public abstract class BaseSapCommand
  {
    protected BaseSapCommand(R3Connection sapConnection)
    {
      SapConnection = sapConnection ?? throw new ArgumentException("sapConnection");
    }

    protected R3Connection SapConnection { get; }
  }
}
