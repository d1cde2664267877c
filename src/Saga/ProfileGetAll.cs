/*
 * Message records for a saga get-all exchange: two payload-free commands, and responses built on
 * EntityResponseGetAllBase over Guid or Data.
 */
using System;
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga;

namespace dalrimex.ApplicationEvent.Role.Saga;

public static class ProfileGetAll
{
    public record IdsCommand;

    public record IdsResponse : EntityResponseGetAllBase<Guid>;

    public record Command;

    public record Data : IIdentifiable<Guid>
    {
        public Guid Id { get; set; }

        public Guid EventId { get; set; }

        /// <summary>
        /// Defaults to empty so Name is never null on a new instance.
        /// </summary>
        public string Name { get; set; } = string.Empty;
    }

    public record Response : EntityResponseGetAllBase<Data>;
}
