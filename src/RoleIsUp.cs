/*
 * Declares a record with no members of its own, typed as IsUpCommand.
 */
using dalrimex.Bus.Saga.Contracts;

namespace dalrimex.ApplicationEvent.Role
{
    public record RoleIsUp : IsUpCommand;
}
