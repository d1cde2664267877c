/*
 * Two role types; in tests, a Dynamic role carries a query string.
 */
namespace dalrimex.ApplicationEvent.Role.Enums;

public enum RoleType
{
    Static,
    Dynamic
}
