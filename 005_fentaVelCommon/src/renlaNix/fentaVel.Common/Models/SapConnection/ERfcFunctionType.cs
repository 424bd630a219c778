using System.ComponentModel;

namespace fentaVel.Common.Models.SapConnection
{
    public enum ERfcFunctionType
    {
        [Description("Standard")] Standard, // r/3 connection
        [Description("Extended")] Extended, // r/3 connection with additional group and r/3 connection without logon
        [Description("Cert")] Three      // r/3 connection with certification (Type "3")
    }
}
