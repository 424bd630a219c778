/*
 * Two kinds of user: Exporter, which has a password hash, and Windows.
 */
namespace fentaVel.Common.Models.Usermanagement
{
    public enum EUserType
    {
        Exporter,
        Windows
    }
}
