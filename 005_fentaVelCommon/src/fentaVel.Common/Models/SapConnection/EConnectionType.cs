namespace fentaVel.Common.Models.SapConnection
{
    public enum EConnectionType
    {
        NetweaverRfc, // (N) (Type "3")
        ClassicRfc, // (A) (Type "A" or "3")
        None
    }
}
