/*
 * Message records for a role get-all saga exchange, shaped like ProfileGetAll: payload-free
 * commands, and responses over EntityResponseGetAllBase typed by Guid or Data.
 */
using System;
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga;
using dalrimex.ApplicationEvent.Role.Enums;

namespace dalrimex.ApplicationEvent.Role.Saga;

public static class RoleGetAll
{
    public record IdsCommand;

    public record IdsResponse : EntityResponseGetAllBase<Guid>;

    public record Command;

    /// <summary>
    /// Scope and Type use the RoleScope and RoleType enums, which Extensions maps to PostgreSQL
    /// enum types.
    /// </summary>
    public record Data : IIdentifiable<Guid>
    {
        public Guid Id { get; set; }

        public Guid OperationId { get; set; }

        public Guid? ParentId { get; set; }

        public RoleScope Scope { get; set; }

        /// <summary>
        /// Name defaults to empty, while the optional string fields below default to null.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        public RoleType Type { get; set; }

        public string? Color { get; set; }

        public string? Icon { get; set; }

        public string? Query { get; set; }

        public string? ExternalReference { get; set; }
    }

    public record Response : EntityResponseGetAllBase<Data>;
}
