/*
 * Roles a user can have; the zero and default value is Administrators, not None.
 */
namespace fentaVel.Common.Models.Usermanagement
{
    public enum EUserRole
    {
        Administrators,
        Users,
        ManagementUser,
        None
    }
}
