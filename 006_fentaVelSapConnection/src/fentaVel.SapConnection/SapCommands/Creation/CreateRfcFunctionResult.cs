/*
 * Immutable outcome of a function lookup. The parameterless form means NotFound with a null
 * Function, which is what CreateSapRfcFunctionCommand returns when SAP reports the function
 * missing.
 */
using ERPConnect;

namespace fentaVel.SapConnection.SapCommands.Creation
{
  public sealed class CreateRfcFunctionResult
  {
    public CreateRfcFunctionResult(ECreateRfcFunctionState state = ECreateRfcFunctionState.NotFound, RFCFunction function = null)
    {
      State = state;
      Function = function;
    }

    public ECreateRfcFunctionState State { get; }
    public RFCFunction Function { get; }
  }
}
