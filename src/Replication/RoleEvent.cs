/*
 * Defines role replication messages: a created, updated or deleted record for one role, plus bulk
 * wrappers that carry a list of each through the data-message contract.
 */
using System;
using System.Collections.Generic;
using dalrimex.ApplicationEvent.Role.Enums;
using dalrimex.Bus.Contracts;

namespace dalrimex.ApplicationEvent.Role.Replication;

public static class RoleEvent
{
    /// <summary>
    /// Created and Updated have the same fields and are both identified by Id.
    /// </summary>
    public sealed record Created : IIdentifiable<Guid>
    {
        public Guid Id { get; set; }
        public Guid OperationId { get; set; }
        public Guid? ParentId { get; set; }
        public RoleScope Scope { get; set; }
        /// <summary>
        /// Name defaults to an empty string, so a message built without a name still holds a
        /// non-null value.
        /// </summary>
        public string Name { get; set; } = string.Empty;
        public RoleType Type { get; set; }
        public string? Color { get; set; }
        public string? Icon { get; set; }
        public string? Query { get; set; }
        public string? ExternalReference { get; set; }
    }
    
    public sealed record Updated : IIdentifiable<Guid>
    {
        public Guid Id { get; set; }
        public Guid OperationId { get; set; }
        public Guid? ParentId { get; set; }
        public RoleScope Scope { get; set; }
        public string Name { get; set; } = string.Empty;
        public RoleType Type { get; set; }
        public string? Color { get; set; }
        public string? Icon { get; set; }
        public string? Query { get; set; }
        public string? ExternalReference { get; set; }
    }

    /// <summary>
    /// As a positional record, Deleted gets its init-only Id through the constructor and does not
    /// implement IIdentifiable.
    /// </summary>
    public sealed record Deleted(Guid Id);

    /// <summary>
    /// Data starts as an empty list, so a bulk message with no items has an empty collection rather
    /// than null.
    /// </summary>
    public sealed record BulkCreated : IDataMessage<Created>
    {
        public IList<Created> Data { get; set; } = new List<Created>();
    }

    public sealed record BulkUpdated : IDataMessage<Updated>
    {
        public IList<Updated> Data { get; set; } = new List<Updated>();
    }

    public sealed record BulkDeleted : IDataMessage<Deleted>
    {
        public IList<Deleted> Data { get; set; } = new List<Deleted>();
    }
}
