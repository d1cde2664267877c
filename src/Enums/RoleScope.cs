/*
 * Two role scopes, stored and read through the database enum mapping.
 */
namespace dalrimex.ApplicationEvent.Role.Enums;

public enum RoleScope
{
    Global,
    Operation
}
